namespace QBamLFQtIFfmenXNBg
{
	/// <summary>
	/// The gate in front of a drawing: it connects the extension to the detailing program with
	/// the drawing type, template and version of the model's drawing settings. Without the
	/// connection nothing is drawn.
	/// </summary>
	internal static class vMC3McvkLB8kgM8lZb
	{
		public static bool up(REX.Common.REXExtension extension)
		{
			// The settings are read before connecting, since they name what to connect to.
			REX.Drawing.RCADDrawingData drawingData = new REX.Drawing.RCADDrawingData();
			Autodesk.REX.Common.REXContext context = extension.ThisApplication.Context2;
			drawingData.Read(ref context);
			return extension.RCAD.Connect(drawingData.ASDType, drawingData.ASDTemplate, drawingData.ASDVersion);
		}
	}
}
