/*
 * Helpers for the drawing tool: getting the view ready for an extension, building the options
 * passed to a drawing, and deciding whether the extension may close.
 */
namespace RcadDrawingHelpers
{
    using App.Plugins;
    using REX.Common;
    using REX.Drawing;
    using Rcad.Common;
    using System.Windows.Forms;
	
	internal static class RcadDrawingHelper
	{
		/// <summary>
		/// Returns false and changes nothing if either argument is null; otherwise the wait cursor
		/// is shown while the extension initializes and the view zooms to all, then the arrow comes
		/// back.
		/// </summary>
		public static bool PrepareDrawingView(ExtensionBase extension, RCADSystem system, bool moveAllObjects)
		{
			if (extension == null || system == null)
			{
				return false;
			}
			system.Tool.Activate();
			system.Tool.MouseWait();
			extension.Initialize();
			system.Tool.ZoomAll();
			system.Tool.MouseArrrow();
			if (moveAllObjects)
			{
				system.Tool.MoveAllObj();
			}
			return true;
		}

		/// <summary>
		/// System is only checked for null, so a null system yields null data; UserPositioning is
		/// always set to true.
		/// </summary>
		internal static RCADDrawingData CreateDrawingData(RCADSystem system, string elementName, int elementQuantity, bool addElement, bool drawReinforcement, bool drawPulledBars, string axisHorizontal, string axisVertical)
		{
			if (system == null)
			{
				return null;
			}
			RCADDrawingData data = new RCADDrawingData();
			data.AddElem = addElement;
			data.AxisHorizontal = axisHorizontal;
			data.AxisVertical = axisVertical;
			data.DrawReinforcement = drawReinforcement;
			data.DrawPulledBars = drawPulledBars;
			data.ElementName = elementName;
			data.ElementQuantity = elementQuantity;
			data.UserPositioning = true;
			return data;
		}

		internal static RCADDrawingData CreateDrawingDataFromPreferences(RCADSystem system, string elementName, int elementQuantity, bool addElement, bool drawReinforcement, string axisHorizontal, string axisVertical)
		{
			if (system == null)
			{
				return null;
			}
			// The pulled-bars flag comes from the system's reinforcement preferences instead of
			// from a caller argument.
			return RcadDrawingHelper.CreateDrawingData(system, elementName, elementQuantity, addElement, drawReinforcement, system.Pref.RBCR.BarPull, axisHorizontal, axisVertical);
		}

		/// <summary>
		/// Closing is blocked with a warning only when checkDocument is true and documentName
		/// already exists in the engine; in every other case closing is allowed.
		/// </summary>
		internal static bool GuardCanClose(REXExtension extension, RCADSystem system, bool checkDocument, string documentName, string message, string caption)
		{
			if (checkDocument && system.Tool.engine.ElementNameExists(documentName))
			{
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				extension.SetCanClose(false);
				return false;
			}
			extension.SetCanClose(true);
			return true;
		}
    }
}
