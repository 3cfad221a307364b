/*
 * Runs the footing extension as a Revit external command. Execute builds a new Application and a
 * REX context set to direct, DLL-controlled mode, then lets PresetContext fill the context from
 * the command data. It loads the engine, then creates and shows the UI only if each earlier step
 * succeeds. Finally it maps the extension result stored in the context to Revit's command result,
 * and any exception is returned as a failure carrying its message.
 */
using System;
using System.Windows.Forms;

using REX.Common;

namespace REX.DReinfFootingCont
{
    public class DirectRevitAccess : REX.Common.REXDirectRevitAccess, Autodesk.Revit.IExternalCommand
    {
        /// <summary>
        /// Replaced by a fresh instance on every Execute call.
        /// </summary>
        Application ThisApplication;

        public DirectRevitAccess() { }
        public Autodesk.Revit.IExternalCommand.Result Execute(Autodesk.Revit.ExternalCommandData commandData, ref string message, Autodesk.Revit.ElementSet elements)
        {
            try
            {
                //
                // Create extension
                //
                ThisApplication = new Application();

                Autodesk.REX.Common.REXContext Context = new Autodesk.REX.Common.REXContext();

                //
                // General initialization
                //
                Context.Control.Mode = Autodesk.REX.Common.REXMode.DIRECT;
                Context.Control.ControlMode = Autodesk.REX.Common.REXControlMode.DLL;

                //
                // Preset all information for create the UI
                //
                PresetContext(ref commandData, ref message, ref elements, ref Context);

                //
                // Create the UI
                //
                Context.Control.Parent = null;

                //
                // Create the Core for the UI
                //
                Autodesk.REX.Common.REXEnvironment Environment = new Autodesk.REX.Common.REXEnvironment("2010");

                // Create runs only if the engine loaded, and Show only if Create succeeded; a
                // failure at either step skips the UI but still reaches the result mapping below.
                if (Environment.LoadEngine(ref Context))
                {
                    if (ThisApplication.Create(ref Context))
                    {
                        //
                        // Show the UI
                        //
                        ThisApplication.Show();
                    }
                }
                // OK and INITIALIZED count as success, CANCEL as cancelled, and every other result
                // as failed.
                if (Context.Extension.Result == Autodesk.REX.Common.REXResultType.OK ||
                    Context.Extension.Result == Autodesk.REX.Common.REXResultType.INITIALIZED)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Succeeded;
                }
                else if (Context.Extension.Result == Autodesk.REX.Common.REXResultType.CANCEL)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Cancelled;
                }
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
            catch (Exception ex)
            {
                // The exception text is handed back to the caller through the ref message
                // parameter.
                message = ex.Message;
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
        }
	}
}
