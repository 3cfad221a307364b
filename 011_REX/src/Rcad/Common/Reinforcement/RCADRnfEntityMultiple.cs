/*
 * Base for reinforcement entities without a count limit. It holds the same SELROZO editor, data
 * and attribute fields as the single-entity base and provides the same KillEdAll cleanup.
 */
using DrasaRex;
using System.Runtime.InteropServices;

#region USINGS

using Rcad.Common.Acad;
using Rcad.Common.Reinforcement;
#endregion USINGS

namespace Rcad.Common.Reinforcement
{
    /// <summary>
    ///	Abstract entity class, which has no count limitations.		
    /// </summary>	
    public abstract class RCADRnfEntityMultiple : RCADAcadEntityMultiple
    {
        //<VARIABLES>
        #region VARIABLES

        // SELROZO API objects
        protected IRbcrDbEditor irEd;
        protected ISelrozoDbEditor itEd;
        protected ISelrozoData pData;
        protected ISelrozoAttribute pAtt;

        #endregion
        //</VARIABLES>




        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        /// <summary>
        /// Entity constructor.
        /// </summary>	
        /// <param name="_sys"></param>
        /// <param name="_sAreaName"></param>
        public RCADRnfEntityMultiple(RCADSystem _sys, string _sAreaName)
            :
            base(_sys, _sAreaName)
        {

        }

        #endregion
        //</CONSTRUCTORS>




        //<METHODS>
        #region METHODS

        #endregion METHODS

        #region PRIVATE

        ///<summary>
        ///		Summary description of KillEdAll.		
        ///</summary>
        protected void KillEdAll()
        {
            // Clears the data handles first, then closes each editor that is set and releases it
            // if it is a COM object; calling it again with nothing open does nothing.
            this.pAtt = null;
            this.pData = null;
            if (this.irEd != null)
            {
                this.irEd.Close();
                if (Marshal.IsComObject(this.irEd)) Marshal.ReleaseComObject(this.irEd);
            }
            // Set to null even when it was already null, so later null checks skip the close.
            this.irEd = null;
            if (this.itEd != null)
            {
                this.itEd.Close();
                if (Marshal.IsComObject(this.itEd)) Marshal.ReleaseComObject(this.itEd);
            }
            this.itEd = null;
        }

        #endregion PRIVATE
    }
}
