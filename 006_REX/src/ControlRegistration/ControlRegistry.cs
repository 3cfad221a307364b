using System.Collections.Generic;
using System.Windows.Forms;
using HostExtensions;

namespace ControlRegistration
{
    /// <summary>
    /// Pages registered with their extension, in registration order.
    /// </summary>
    internal static class ControlRegistry
    {
        private static readonly Dictionary<MainExtension, List<Control>> pages = new Dictionary<MainExtension, List<Control>>();

        public static void Register(MainExtension extension, Control page)
        {
            List<Control> list;
            if (!pages.TryGetValue(extension, out list))
            {
                list = new List<Control>();
                pages.Add(extension, list);
            }
            if (!list.Contains(page))
            {
                list.Add(page);
            }
        }
    }
}
