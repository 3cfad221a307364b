/*
 * Wraps a raw window handle for use wherever an IWin32Window or an IntPtr is expected, and reads
 * the window's class name through the Win32 GetClassName call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WindowInterop {
  internal struct WindowHandle: IWin32Window {
    private IntPtr handle;
    [DllImport("user32.dll",EntryPoint="GetClassName")]
    private static extern int GetClassName (IntPtr hWnd,
                                         [Out] StringBuilder lpClassName,
                                         int nMaxCount);
    public WindowHandle (IntPtr handle) {
      this.handle=handle;
    }
    public string ReadClassName () {
      StringBuilder className=new StringBuilder(256);
      // The returned character count trims the 256-character buffer; a failed call returns zero,
      // which gives an empty string.
      int length=WindowHandle.GetClassName(this.handle,className,256);
      return className.ToString(0,length);
    }
    public IntPtr Handle { get { return handle; } }
    public static implicit operator IntPtr (WindowHandle window) {
      return window.Handle;
    }
  }
}
