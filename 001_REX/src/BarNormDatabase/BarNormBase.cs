/*
 * Base class that gives subclasses a bar-norm database controller. The constructor keeps the
 * system and, if its RBCR service exists, creates the controller and reloads it; otherwise the
 * controller stays null.
 */
using REX.Common;
using Autodesk.REX.Common;
using Rcad.Common;
using Rcad.Common.Acad;
using DrasaRex;


namespace BarNormDatabase
{
  internal class BarNormBase
  {
    protected RCADSystem rcadSystem = null;
    protected IRbcrBarNormDbCtrl barNormDbCtrl = null;

    protected BarNormBase(RCADSystem _sys)
    {
      rcadSystem = _sys;

      if (rcadSystem.RBCRService != null)
        barNormDbCtrl = rcadSystem.RBCRService.CreateBarNormDbCtrl();
      if (barNormDbCtrl != null)
        barNormDbCtrl.Reload();
    }
  }
}
