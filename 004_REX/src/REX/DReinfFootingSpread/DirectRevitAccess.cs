/*
 * Runs the extension as a Revit external command. Execute builds a fresh Application and prepares
 * a standalone Revit context from the command arguments. It then loads the engine, creates and
 * shows the application, and turns the extension's result into a command result.
 */
using Autodesk.Revit;
using REX.Common;

namespace REX.DReinfFootingSpread
{
	public class DirectRevitAccess : REXDirectRevitAccess, IExternalCommand
	{
		private Application application;

		public IExternalCommand.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			try
			{
				application = new Application();
				Autodesk.REX.Common.REXContext rEXContext = new Autodesk.REX.Common.REXContext();
				rEXContext.Control.Mode = Autodesk.REX.Common.REXMode.REX_M_REVIT;
				rEXContext.Control.ControlMode = Autodesk.REX.Common.REXControlMode.REX_CM_STANDALONE;
				PresetContext(ref commandData, ref message, ref elements, ref rEXContext);
				rEXContext.Control.Parent = null;
				Autodesk.REX.Common.REXEnvironment rEXEnvironment = new Autodesk.REX.Common.REXEnvironment("2010");
				// Create runs only if LoadEngine succeeds, and Show runs only if both do; a
				// failure still falls through to the result mapping.
				if (rEXEnvironment.LoadEngine(ref rEXContext) && application.Create(ref rEXContext))
				{
					application.Show();
				}
				// None and document-changed count as success, error as failure, and any other
				// result as cancelled; an exception also cancels and passes back its message.
				if (rEXContext.Extension.Result == Autodesk.REX.Common.REXResultType.REX_RT_NONE || rEXContext.Extension.Result == Autodesk.REX.Common.REXResultType.REX_RT_DOCUMENT_CHANGED)
				{
					return IExternalCommand.Result.Succeeded;
				}
				if (rEXContext.Extension.Result == Autodesk.REX.Common.REXResultType.REX_RT_ERROR)
				{
					return IExternalCommand.Result.Failed;
				}
				return IExternalCommand.Result.Cancelled;
			}
			catch (System.Exception ex)
			{
				message = ex.Message;
				return IExternalCommand.Result.Cancelled;
			}
		}
	}
}
