/*
 * Runs the application as a Revit external command. It builds a new Application and a context in
 * application mode with controls, and lets the inherited PresetContext fill that context from the
 * command data. The window is shown only if both the engine loads and the application is created.
 * The extension's result is then mapped to a Revit result, and any exception becomes Failed.
 */
using System;
using System.IO;
using Autodesk.Revit;
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Main;
using REX.Common.Strings;
using REX.Common.XmlSf1;

namespace REX.DReinfRetainingWall
{
	public class DirectRevitAccess : REXDirectRevitAccess, IExternalCommand
	{
		// member variables
		private Application application;

		public IExternalCommand.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements){
			try {
				// create application
				application = new Application();

				// create context
				REXContext arstContext = new REXContext();
				// engine settings
				arstContext.Control.Mode = REXMode.Application;
				arstContext.Control.ControlMode = REXControlMode.Controls;

				// prepare context
				PresetContext(ref commandData, ref message, ref elements, ref arstContext);

				// create environment
				REXEnvironment arstEnvironment = new REXEnvironment();

				// initialize engine and create extension
				if (arstEnvironment.LoadEngine(ref arstContext) && application.Create(ref arstContext)) {
					// display window
					application.Show();
				}

				// update result message
				if (arstContext.Extension.Result == REXResultType.OK || arstContext.Extension.Result == REXResultType.ExtArgs) {
					// OK and ExtArgs both count as success. This check runs even when the window
					// was never shown.
					return IExternalCommand.Result.Succeeded;
				} else if (arstContext.Extension.Result == REXResultType.ExtCancel) {
					return IExternalCommand.Result.Cancelled;
				} else {
					return IExternalCommand.Result.Failed;
				}
			} catch (Exception ex) {
				// The exception text goes back through the ref parameter so Revit can report it.
				message = ex.Message;
				return IExternalCommand.Result.Failed;
			}
		}
	}
}
