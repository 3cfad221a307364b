/*
 * Stores the system and, when its RBCR service exists, gets a bar norm database controller from it
 * and reloads that controller during construction.
 */
using Rcad.Common;
using DrasaRex;

namespace RcadBarNorm
{
    class BarNormDbBase
    {
        /// <summary>
        /// Система.
        /// </summary>
        protected RCADSystem RcadSystem;

        /// <summary>
        /// Расчетчик арматуры.
        /// </summary>
        protected DrasaRex.IRbcrBarNormDbCtrl BarNormCtrl;

        protected BarNormDbBase(RCADSystem _sys)
        {
            this.RcadSystem = _sys;
            if (this.RcadSystem.RBCRService != null)
                BarNormCtrl = RcadSystem.RBCRService.CreateBarNormDbCtrl();
            // BarNormCtrl stays null without the service, so derived classes must check it before
            // use.
            if (this.BarNormCtrl != null)
            {
                this.BarNormCtrl.Reload();
            }
        }



    }
}
