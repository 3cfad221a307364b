using System;
using System.Windows.Forms;

namespace App.WindowHandling
{
    /// <summary>
    /// A window handle given where Windows Forms wants an owner window.
    /// </summary>
    internal class WindowWrapper : IWin32Window
    {
        private readonly IntPtr handle;

        public WindowWrapper(IntPtr handle)
        {
            this.handle = handle;
        }

        public IntPtr Handle
        {
            get { return handle; }
        }
    }
}
