using System.Windows.Forms;
using REX.Common;
using REX.Drawing;
using Rcad.Common;

namespace RebarDrawing
{
    /// <summary>
    /// Steps around a drawing run in the detailing program: checking its bar database, the
    /// drawing data from the preferences, and running the drawing job.
    /// </summary>
    internal static class CalcDrawUtils
    {
        /// <summary>
        /// True when the detailing program offers its bar database; otherwise the error is shown
        /// (with a user interface) and logged, and false is returned. An element to be added
        /// needs a name.
        /// </summary>
        public static bool CheckDBAndShowErrors(REXExtension extension, RCADSystem system, bool addElement, string elementName, string error, string caption)
        {
            bool ok = system != null && system.RBCRService != null;
            if (ok && addElement && string.IsNullOrEmpty(elementName))
            {
                ok = false;
            }
            if (!ok)
            {
                extension.System.SystemBase.Errors.AddError("MyError", error, null, Autodesk.REX.Common.REXErrorLevel.Error);
                if (!extension.ExtensionContext.Control.NoUI)
                {
                    MessageBox.Show(extension.GetWindowForParent(), error, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return ok;
        }

        /// <summary>
        /// Drawing data for one element; pulling the bars out comes from the user's preferences.
        /// </summary>
        public static RCADDrawingData CreateRCADDrawingData(RCADSystem system, string elementName, int elementQuantity, bool addElement, bool drawReinforcement, string axisHorizontal, string axisVertical)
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
            data.DrawPulledBars = system.Pref.RBCR.BarPull;
            data.ElementName = elementName;
            data.ElementQuantity = elementQuantity;
            data.UserPositioning = true;
            return data;
        }

        /// <summary>
        /// Runs the job with the detailing program active and the wait cursor on, zooms to the
        /// result and then, if asked, lets the user place it.
        /// </summary>
        public static bool RunCalcDraw(ExtensionObjectBase job, RCADSystem system, bool userPositioning)
        {
            if (job == null || system == null)
            {
                return false;
            }
            system.Tool.Activate();
            system.Tool.MouseWait();
            job.Execute();
            system.Tool.ZoomAll();
            system.Tool.MouseArrrow();
            if (userPositioning)
            {
                system.Tool.MoveAllObj();
            }
            return true;
        }
    }
}
