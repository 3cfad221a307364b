using System;
using Autodesk.REX.Common;
using REX.Common;

namespace REX.DReinfDesign
{
    /// <summary>
    /// The CAD host command of the design link: the selection is sent to the analysis program and
    /// the reinforcement brought back by the module that fits it.
    /// </summary>
    public class DirectRevitAccess : REXDirectRevitAccess, Autodesk.Revit.IExternalCommand
    {
        public Autodesk.Revit.IExternalCommand.Result Execute(Autodesk.Revit.ExternalCommandData commandData, ref string message, Autodesk.Revit.ElementSet elements)
        {
            try
            {
                Application application = new Application();
                REXContext context = new REXContext();
                context.Control.Mode = REXMode.NotSilent;
                context.Control.ControlMode = REXControlMode.DRA;
                PresetContext(ref commandData, ref message, ref elements, ref context);
                REXEnvironment environment = new REXEnvironment("2010");
                if (environment.LoadEngine(ref context) && application.Create(ref context))
                {
                    application.Show();
                }
                if (context.Extension.Result == REXResultType.OK || context.Extension.Result == REXResultType.Exit)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Succeeded;
                }
                if (context.Extension.Result == REXResultType.Cancel)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Cancelled;
                }
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
            catch (Exception e)
            {
                message = e.Message;
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
        }
    }
}
