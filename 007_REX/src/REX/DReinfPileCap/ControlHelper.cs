using System.Windows.Forms;
using REX.Common;
using REX.DReinfPileCap.Resources.Strings;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Helpers of the extension's pages: putting a page into the dialog's layout and showing,
    /// hiding or enabling groups of controls.
    /// </summary>
    internal static class ControlHelper
    {
        /// <summary>
        /// Adds the page as the first page (L1) of the extension's layout.
        /// </summary>
        public static void RegisterControl(PileCapExtension extension, REXExtensionControl control)
        {
            extension.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, "L1", "", Texts.ListType1Text(), 2L, control, null, 0));
        }

        public static void SetVisible(Control.ControlCollection controls, bool visible)
        {
            foreach (Control control in controls)
            {
                control.Visible = visible;
            }
        }

        public static void SetEnabled(Control.ControlCollection controls, bool enabled)
        {
            foreach (Control control in controls)
            {
                control.Enabled = enabled;
            }
        }
    }
}
