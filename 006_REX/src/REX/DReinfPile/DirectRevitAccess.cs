/*
 * Entry point run as a Revit external command. It creates the application, prepares a serial REX
 * context from the command data, loads the engine and shows the application, then turns the
 * context's final result into a command result.
 */
using System;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Structural;
using REX.Common;
namespace REX.DReinfPile
{
	public class DirectRevitAccess : REXDirectRevitAccess, IExternalCommand
	{
		private Application application;
		public IExternalCommand.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			IExternalCommand.Result result;
			try
			{
				this.application = new Application();
				REXContext context = new REXContext();
				context.Control.Mode = REXMode.SERIAL;
				context.Control.ControlMode = REXControlMode.SERIAL;
				this.PresetContext(ref commandData, ref message, ref elements, ref context);
				context.Control.Parent = null;
				REXEnvironment rEXEnvironment = new REXEnvironment("2010");
				// Because && short-circuits, Create runs only after LoadEngine succeeds, and Show
				// runs only after both succeed.
				if (rEXEnvironment.LoadEngine(ref context) && this.application.Create(ref context))
				{
					this.application.Show();
				}
				// REDO_LINKING counts as success like EXIT, CANCEL maps to Cancelled, and any
				// other result counts as failure.
				if (context.Extension.Result == REXResultType.EXIT || context.Extension.Result == REXResultType.REDO_LINKING)
				{
					result = IExternalCommand.Result.Succeeded;
				}
				else if (context.Extension.Result == REXResultType.CANCEL)
				{
					result = IExternalCommand.Result.Cancelled;
				}
				else
				{
					result = IExternalCommand.Result.Failed;
				}
			}
			catch (Exception ex)
			{
				message = ex.Message;
				result = IExternalCommand.Result.Failed;
			}
			return result;
		}
	}
}
