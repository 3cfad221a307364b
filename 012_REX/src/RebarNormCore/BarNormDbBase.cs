/*
 * Gives derived classes the shared system and a bar-norm database controller. The controller is
 * created only when the system has an RBCR service, and is reloaded once here if it was created.
 */
namespace RebarNormCore
{
    using DrasaRex;
    using Rcad.Common;

    internal class BarNormDbBase
    {
        protected RCADSystem system;
        protected IRbcrBarNormDbCtrl barNormDbCtrl;

        protected BarNormDbBase(RCADSystem _sys)
        {
            this.system = _sys;
            if (this.system.RBCRService != null)
            {
                this.barNormDbCtrl = this.system.RBCRService.CreateBarNormDbCtrl();
            }
            if (this.barNormDbCtrl != null)
            {
                this.barNormDbCtrl.Reload();
            }
        }
    }
}
