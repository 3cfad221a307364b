/*
 * Runs the pile cap extension as a host command. It builds the application and a context set to
 * embedded tab mode, fills the context from the command data, loads the engine, and shows the
 * application only when setup succeeds.
 */
using System;
using Autodesk.Revit;
using REX.Common;
using REX.DReinfPileCap.Properties;
using Autodesk.REX.Common;
namespace REX.DReinfPileCap
{
	public class DirectRevitAccess : REXDirectRevitAccess, IExternalCommand
	{
		private Application application;
		public DirectRevitAccess()
		{
		}
		public IExternalCommand.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			try
			{
				this.application = new Application();
				REXContext rEXContext = new REXContext();
				rEXContext.Control.Mode = REXMode.Embedded;
				rEXContext.Control.ControlMode = REXControlMode.REXTab;
				base.PresetContext(ref commandData, ref message, ref elements, ref rEXContext);
				// Cleared after PresetContext, so any parent that call left in the context is
				// replaced by null.
				rEXContext.Control.Parent = null;
				REXEnvironment rEXEnvironment = new REXEnvironment("2010");
				// Show runs only when the engine loads and Create succeeds. Otherwise the result
				// already held in the context alone decides the return value below.
				if (rEXEnvironment.LoadEngine(ref rEXContext) && this.application.Create(ref rEXContext))
				{
					this.application.Show();
				}
				// Ok or Exit means success, Cancel reports Cancelled, and any other
				// result or an exception reports Failed with its message.
				if (rEXContext.Extension.Result == REXResultType.Ok || rEXContext.Extension.Result == REXResultType.Exit)
				{
					return IExternalCommand.Result.Succeeded;
				}
				if (rEXContext.Extension.Result == REXResultType.Cancel)
				{
					return IExternalCommand.Result.Cancelled;
				}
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
