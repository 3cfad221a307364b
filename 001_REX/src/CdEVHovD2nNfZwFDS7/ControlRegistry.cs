using System.Windows.Forms;
using REX.Common;

namespace CdEVHovD2nNfZwFDS7
{
    /// <summary>
    /// Registers a page with the main form it is shown in: the page takes the form's font and
    /// background, so it fits the form whichever layout shows it.
    /// </summary>
    internal static class ControlRegistry
    {
        public static void khX2YU9Px(ColumnCore.ColumnExtension extension, REXExtensionControl control)
        {
            Form form = extension.GetForm();
            if (form == null || control == null)
                return;
            control.Font = form.Font;
            control.BackColor = form.BackColor;
        }
    }
}
