/*
 * Runs as a Revit external command that starts the parapet extension in direct mode under
 * automaton control. It presets the REX context from the command data and loads the REX engine. It
 * creates the application, which is shown only if both loading and creation succeed. It then maps
 * the extension's result onto Revit's command result, and any exception becomes a failed result
 * carrying its message.
 */
using System;
using System.Windows;

using Autodesk.Revit;
using Autodesk.REX.Common;

using REX.Common;

namespace REX.DReinfParapet
{
    /// <summary>
    /// Streamlined user application entry point for the REX.
    /// </summary>
    public class DirectRevitAccess : REXDirectRevitAccess, IExternalCommand
    {
        #region PRIVATE DATA

        /// <summary>
        /// A new application is created on every Execute call.
        /// </summary>
        private Application application;

        #endregion

        #region IExternalCommand Members

        public Autodesk.Revit.IExternalCommand.Result Execute(
            Autodesk.Revit.ExternalCommandData commandData,
            ref string message,
            Autodesk.Revit.ElementSet elements)
        {
            try
            {
                this.application = new Application();

                // Initializes the environment
                REXContext Context = new REXContext();
                // The mode is set before PresetContext runs, so the preset step receives a context
                // already in direct, automaton mode.
                Context.Control.Mode = REXMode.DIRECT;
                Context.Control.ControlMode = REXControlMode.AUTOMATON;

                // Load Parameters
                PresetContext(ref commandData, ref message, ref elements, ref Context);
                // Loading the REX framework
                REXEnvironment Environment = new REXEnvironment();
                // The && short-circuits, so Create runs only after LoadEngine succeeds. If either
                // fails, nothing is shown, but the result is still read below.
                if ((Environment.LoadEngine(ref Context)) && (this.application.Create(ref Context)))
                {
                    this.application.Show();
                }

                // Processing results
                if ((Context.Extension.Result == REXResultType.RRF_RUN) || (Context.Extension.Result == REXResultType.RRF_EXIT))
                {
                    return (IExternalCommand.Result.eSucceeded);
                }
                else
                {
                    if (Context.Extension.Result == REXResultType.RRF_CANCEL)
                    {
                        return (IExternalCommand.Result.eCancelled);
                    }
                    else
                    {
                        // Any result other than run, exit or cancel is treated as failure.
                        return (IExternalCommand.Result.eFailed);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text reaches Revit through the ref message parameter.
                message = e.Message;
                return (IExternalCommand.Result.eFailed);
            }
        }
        #endregion
    }
}
