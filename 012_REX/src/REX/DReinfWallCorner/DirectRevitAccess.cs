using System;
using AI = Autodesk.Revit;

using REX.API;


namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Class implements the direct access to the REX engine.
    /// </summary>
    public class DirectRevitAccess : REX.Common.REXDirectRevitAccess, AI.IExternalCommand
    {
        /// <summary>
        /// Global pointer to the form.
        /// </summary>
        Application REXApp = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DirectRevitAccess() { }

        /// <summary>
        /// Executes the REX.Common.REXDirectRevitAccess.
        /// </summary>
        /// <param name="commandData">To report errors to the user, use the message OutPut parameter.</param>
        /// <param name="message"> An empty string can be used for the vast majority of Revit external commands that do not have a return status.
        ///  However, if the external command needs to set this value, failed messages are displayed for end users.</param>
        /// <param name="elements"> Failure to do so, the results of the command will be rolled back by Revit. Therefore, the best practice is that 
        /// an external command should always check for preselected elements, and, if successful, it should set the Selection object. </param>
        /// <returns></returns>
        public AI.IExternalCommand.Result Execute(  AI.ExternalCommandData commandData, ref string message,
                                                    AI.ElementSet elements)
        {
            try
            {
                // A new Application is created on every command run.
                REXApp = new Application();

                //Code for runtime work
                Autodesk.REX.Common.REXContext rexContext = new Autodesk.REX.Common.REXContext();
                rexContext.Control.Mode = Autodesk.REX.Common.REXMode.Runtime;
                rexContext.Control.ControlMode = Autodesk.REX.Common.REXControlMode.DefaultFormControl;

                // The context must be preset before the engine loads, because LoadEngine and
                // Create receive it.
                PresetContext(ref commandData, ref message, ref elements, ref rexContext);

                Autodesk.REX.Common.REXEnvironment REXEnv = new Autodesk.REX.Common.REXEnvironment();

                // Show runs only when both the engine loads and the application is created.
                if (REXEnv.LoadEngine( ref rexContext) == true)
                    if (REXApp.Create(ref rexContext) == true)
                    {
                        REXApp.Show();
                    }

                // Succeeded and Canceled map to Revit Succeeded, Failed maps to Cancelled, and any
                // other result maps to Failed.
                if ((rexContext.Extension.Result == Autodesk.REX.Common.REXResultType.Succeeded) ||
                    (rexContext.Extension.Result == Autodesk.REX.Common.REXResultType.Canceled))
                    return AI.IExternalCommand.Result.Succeeded;
                else
                    if (rexContext.Extension.Result == Autodesk.REX.Common.REXResultType.Failed)
                        return AI.IExternalCommand.Result.Cancelled;
                    else
                        return AI.IExternalCommand.Result.Failed;
            }
            catch (Exception exc)
            {
                // The exception text is returned to Revit through message.
                message = exc.Message;
                return AI.IExternalCommand.Result.Failed;
            }
        }
    }
}
