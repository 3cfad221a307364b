/*
 * Reads the drawing settings from the extension's application context, then connects RCAD with
 * their type, template and version and returns Connect's result.
 */
namespace LicenseSupport
{
	internal static class RcadConnector
	{
		public static bool ConnectToRcad(REX.Common.REXExtension extension)
		{
			REX.Drawing.RCADDrawingData rCADDrawingData = new REX.Drawing.RCADDrawingData();
			Autodesk.REX.Common.REXContext context = extension.ThisApplication.Context2;
			rCADDrawingData.Read(ref context);
			return extension.RCAD.Connect(rCADDrawingData.ASDType, rCADDrawingData.ASDTemplate, rCADDrawingData.ASDVersion);
		}
	}
}
