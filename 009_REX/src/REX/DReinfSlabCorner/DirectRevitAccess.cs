using System;
using Autodesk.Revit;

using Autodesk.REX.Common;

using REX.Common;

namespace REX.DReinfSlabCorner
{
    /// <summary>
    /// Entry point for the host application: runs the extension non-modally and maps its result to
    /// a command result.
    /// </summary>
    public class DirectRevitAccess : REXDirectRevitAccess, IExternalCommand
    {
        Application App;

        public IExternalCommand.Result Execute(
            ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            try
            {
                App = new Application();
                REXContext Context = new REXContext();
                Context.Control.Mode = REXMode.ModeCreate;
                Context.Control.ControlMode = REXControlMode.ControlNonModal;
                PresetContext(ref commandData, ref message, ref elements, ref Context);
                REXEnvironment Environment = new REXEnvironment();
                if (Environment.LoadEngine(ref Context))
                {
                    if (App.Create(ref Context))
                    {
                        App.Show();
                    }
                }
                // ResultCancel is the framework's close without a run and ResultError its user
                // cancel: a run or a close maps to Succeeded, a cancel to Cancelled, and any other
                // result, an error too, to Failed, as the other commands map them.
                if (Context.Extension.Result == REXResultType.ResultOK || Context.Extension.Result == REXResultType.ResultCancel)
                {
                    return IExternalCommand.Result.Succeeded;
                }
                else if (Context.Extension.Result == REXResultType.ResultError)
                {
                    return IExternalCommand.Result.Cancelled;
                }
                else
                    return IExternalCommand.Result.Failed;

            }
            catch (Exception ex)
            {
                message = ex.Message;
                return IExternalCommand.Result.Failed;

            }
        }
    }
}
