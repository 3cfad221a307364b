using System.Windows.Forms;
using REX.Common;

namespace Editors
{
    /// <summary>
    /// Hands a page to its extension: every control of the page tagged "UNIT_&lt;key&gt;" shows
    /// the display name of that unit in the extension's unit system.
    /// </summary>
    internal static class Dispatcher
    {
        public static void Register(REXExtension extension, Control page)
        {
            ApplyUnits(extension, page.Controls);
        }

        public static void Show(REXExtension extension, Control page)
        {
            ApplyUnits(extension, page.Controls);
        }

        private static void ApplyUnits(REXExtension extension, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string tag = control.Tag == null ? "" : control.Tag.ToString();
                if (tag.Length > 5 && tag.StartsWith("UNIT_"))
                {
                    control.Text = extension.Units.DisplayName(tag.Substring(5));
                }
                if (control.Controls.Count > 0)
                {
                    ApplyUnits(extension, control.Controls);
                }
            }
        }
    }
}
