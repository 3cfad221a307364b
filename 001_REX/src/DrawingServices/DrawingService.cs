using System.Windows.Forms;
using REX.Common;
using REX.Drawing;
using Rcad.Common;

namespace DrawingServices
{
    /// <summary>
    /// Runs a drawing job in the detailing program and prepares what it needs.
    /// </summary>
    internal static class DrawingService
    {
        /// <summary>
        /// Activates the drawing, draws, zooms to the result and, when asked, lets the user place
        /// the drawing.
        /// </summary>
        public static void Run(DrawingCommandBase worker, RCADSystem system, bool userPositioning)
        {
            if (worker == null || system == null)
                return;
            system.Tool.Activate();
            system.Tool.MouseWait();
            try
            {
                worker.Draw();
            }
            finally
            {
                system.Tool.MouseArrrow();
            }
            system.Tool.ZoomAll();
            if (userPositioning)
                system.Tool.MoveAllObj();
        }

        /// <summary>
        /// Checks before drawing that the detailing program is connected and that an element to be
        /// added has a name; otherwise tells the user (unless no UI is wanted) and refuses.
        /// </summary>
        public static bool ShowDialog(REXExtension ext, RCADSystem system, bool addElement, string elementName, string caption, string formText)
        {
            string message = null;
            if (system == null)
                message = caption;
            else if (addElement && string.IsNullOrEmpty(elementName))
                message = caption;
            if (message == null)
                return true;
            if (!ext.ExtensionContext.Control.NoUI)
                MessageBox.Show(ext.GetWindowForParent(), message, formText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Drawing data from the dialog values; pulled bars follow the detailing program's
        /// preferences and the user always places the drawing.
        /// </summary>
        public static RCADDrawingData CreateDrawingData(RCADSystem system, string elementName, int elementQuantity, bool addElement, bool drawReinforcement, string axisHorizontal, string axisVertical)
        {
            RCADDrawingData data = new RCADDrawingData();
            data.ElementName = elementName;
            data.ElementQuantity = elementQuantity;
            data.AddElem = addElement;
            data.DrawReinforcement = drawReinforcement;
            data.AxisHorizontal = axisHorizontal;
            data.AxisVertical = axisVertical;
            data.DrawPulledBars = system != null && system.Pref.RBCR.BarPull;
            data.UserPositioning = true;
            return data;
        }
    }
}
