using System;
using REX.Common;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Command the CAD host calls: builds the application in direct mode over the host's command
    /// data and selection, shows it, and turns its result into a command result.
    /// </summary>
    public class DirectRevitAccess : REX.Common.REXDirectRevitAccess, Autodesk.Revit.IExternalCommand
    {
        private Application application;

        public Autodesk.Revit.IExternalCommand.Result Execute(Autodesk.Revit.ExternalCommandData commandData, ref string message, Autodesk.Revit.ElementSet elements)
        {
            try
            {
                application = new Application();
                Autodesk.REX.Common.REXContext context = new Autodesk.REX.Common.REXContext();
                context.Control.Mode = Autodesk.REX.Common.REXMode.DIRECT;
                context.Control.ControlMode = Autodesk.REX.Common.REXControlMode.DLL;
                PresetContext(ref commandData, ref message, ref elements, ref context);
                context.Control.Parent = null;
                Autodesk.REX.Common.REXEnvironment environment = new Autodesk.REX.Common.REXEnvironment("2010");
                if (environment.LoadEngine(ref context) && application.Create(ref context))
                {
                    application.Show();
                }
                if (context.Extension.Result == Autodesk.REX.Common.REXResultType.OK ||
                    context.Extension.Result == Autodesk.REX.Common.REXResultType.INITIALIZED)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Succeeded;
                }
                if (context.Extension.Result == Autodesk.REX.Common.REXResultType.CANCEL)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Cancelled;
                }
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
        }
    }
}
