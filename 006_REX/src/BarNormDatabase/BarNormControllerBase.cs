/*
 * Base for bar norm controllers. The protected constructor keeps the system link and, when the
 * system offers a rebar service, creates the bar norm database control and reloads it at once, so
 * derived classes start with loaded data or a null control.
 */
using Rcad.Common;

namespace BarNormDatabase
{
    internal class BarNormControllerBase
    {
        #region Definitions

        /// <summary>
        /// System link
        /// </summary>
        protected RCADSystem systemRef;

        /// <summary>
        /// Rebar Norm database control
        /// </summary>
        protected DrasaRex.IRbcrBarNormDbCtrl barNormControl;

        #endregion Definitions

        #region Constructor, On create, clear
        /// <summary>
        /// Constructor
        /// </summary>
        protected BarNormControllerBase( Rcad.Common.RCADSystem _sys )
        {
            systemRef = _sys;

            if( systemRef.RBCRService != null )
            {
                barNormControl = systemRef.RBCRService.CreateBarNormDbCtrl();
            }

            // Checked separately because barNormControl stays null when the service is missing or
            // CreateBarNormDbCtrl returns null.
            if( barNormControl != null )
            {
                barNormControl.Reload();
            }
        }

        #endregion Constructor, On create, clear
    }
}
