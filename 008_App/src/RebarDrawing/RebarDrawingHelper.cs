/*
 * Provides static helpers for the drawing step. One runs a command inside cursor and zoom handling
 * on the RCAD tool. Two build RCADDrawingData, one of them taking the pulled-bar flag from
 * preferences. The last decides whether the host may close, based on whether a named element
 * already exists.
 */
using System.Windows.Forms;

namespace RebarDrawing
{
	internal static class RebarDrawingHelper
	{
		/// <summary>
		/// Returns false without touching the tool when either argument is null. Otherwise it
		/// activates the tool, shows the wait cursor, executes, zooms to all, restores the arrow
		/// and, only when moveAll is set, moves all objects.
		/// </summary>
		public static bool PrepareView(Extensions.ExtensionCommandBase command, Rcad.Common.RCADSystem rcSys, bool moveAll)
		{
			if (command == null || rcSys == null)
				return false;
			rcSys.Tool.Activate();
			rcSys.Tool.MouseWait();
			command.Execute();
			rcSys.Tool.ZoomAll();
			rcSys.Tool.MouseArrrow();
			if (moveAll)
				rcSys.Tool.MoveAllObj();
			return true;
		}
		/// <summary>
		/// rcSys is only null-checked and is not copied into the data. UserPositioning is always
		/// set to true.
		/// </summary>
		internal static REX.Drawing.RCADDrawingData CreateDrawingData(
			Rcad.Common.RCADSystem rcSys, string elementName, int elementQuantity, bool bAddElem,
			bool bDrawReinforcement, bool bDrawPulledBars, string axisH, string axisV)
		{
			if (rcSys == null)
				return null;

			REX.Drawing.RCADDrawingData data = new REX.Drawing.RCADDrawingData();
			data.AddElem = bAddElem;
			data.AxisHorizontal = axisH;
			data.AxisVertical = axisV;
			data.DrawReinforcement = bDrawReinforcement;
			data.DrawPulledBars = bDrawPulledBars;
			data.ElementName = elementName;
			data.ElementQuantity = elementQuantity;
			data.UserPositioning = true;

			return data;
		}
		internal static REX.Drawing.RCADDrawingData CreateDrawingDataFromPrefs(
			Rcad.Common.RCADSystem rcSys, string elementName, int elementQuantity, bool bAddElem,
			bool bDrawReinforcement, string axisH, string axisV)
		{
			if (rcSys == null)
				return null;

			// The pulled-bar flag comes from rcSys.Pref.RBCR.BarPull rather than from the caller.
			return CreateDrawingData(rcSys, elementName, elementQuantity, bAddElem, bDrawReinforcement, rcSys.Pref.RBCR.BarPull, axisH, axisV);
		}
		internal static bool ShowLimitWarning(REX.Common.REXExtension rex, Rcad.Common.RCADSystem rcSys, bool attach, string errorMessage, string errorMessage1, string errorMessage2)
		{
			// errorMessage is the element name looked up. errorMessage1 is shown as the message
			// text and errorMessage2 as the caption, and closing is blocked until a later call
			// allows it.
			if (attach && rcSys.Tool.engine.ElementNameExists(errorMessage)) 
			{
				MessageBox.Show(errorMessage1, errorMessage2, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				rex.SetCanClose(false);
				return false;
			}
			rex.SetCanClose(true);
			return true;
		}
	}
}
