/*
 * Static helpers for a Windows Forms host: they map pointer size to a lookup mode and an
 * architecture label, raise and repaint the process's main window, close or hide a named form, and
 * pick a parent window. ResolveParentWindow prefers a "REX_Parent" reference, then the control's
 * parent handle.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.REX.Common;
using WindowHandles;
using IWW = System.Windows.Forms.IWin32Window;

namespace WindowHost
{
	internal static class WindowHelper
	{
		/// <summary>
		/// Pointer size 4 gives Primary, 8 gives Secondary, and any other size gives Tertiary.
		/// </summary>
		public static Lookup.LookupConstants.LookupMode GetPlatformArchitecture()
		{
            if (IntPtr.Size == 4)
            {
				return Lookup.LookupConstants.LookupMode.Primary;
			}
			if (IntPtr.Size == 8)
			{
				return Lookup.LookupConstants.LookupMode.Secondary;
			}
			return Lookup.LookupConstants.LookupMode.Tertiary;
		}

		public static string GetArchitectureName()
		{
			// On a 64-bit process the second check returns "x64".
			if (WindowHelper.GetPlatformArchitecture() == Lookup.LookupConstants.LookupMode.Tertiary)
			{
				return "";
			}
            if (WindowHelper.GetPlatformArchitecture() == Lookup.LookupConstants.LookupMode.Secondary)
            {
				return "x64";
			}
            if (WindowHelper.GetPlatformArchitecture() == Lookup.LookupConstants.LookupMode.Primary)
            {
				return "x86";
			}
			return "";
		}

		public static void BringMainWindowToFront(bool redraw)
		{
			// MainWindowHandle is zero when the process has no main window.
			IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
			Win32.User32.SetForegroundWindow(mainWindowHandle);
            if (redraw)
            {
				RedrawMainWindow();
			}
		}

		/// <summary>
		/// Closes the defines window (an open form named "REXDefines") if there is one; with
		/// hideOnly it is only hidden.
		/// </summary>
		public static void CloseREXDefinesForm(bool hideOnly)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Name == "REXDefines")
				{
					if (hideOnly)
						form.Hide();
					else
						form.Close();
					// Returning at once handles only the first form with that name.
					return;
				}
			}
		}

		public static void RedrawMainWindow()
		{
			IntPtr value = Process.GetCurrentProcess().MainWindowHandle;
			Win32.User32.RedrawWindow(value, IntPtr.Zero, IntPtr.Zero, 385u);
		}

		public static IWW GetParentWindow()
		{
            return WindowHelper.ResolveParentWindow(null);
		}

		public static IWW ResolveParentWindow(REXContext context)
		{
            IntPtr intPtr = IntPtr.Zero;
            if (context != null)
            {
                object obj = null;
				// Any stored value must be an IntPtr or the cast below throws.
				context.Control.References.TryGetValue("REX_Parent", out obj);
                if (obj != null)
                {
                    intPtr = (IntPtr)obj;
                }
                if (context.Control.Parent != null)
                {
                    // The parent handle replaces the reference only when the reference is zero or
                    // no longer a window.
                    if (intPtr == IntPtr.Zero || !Win32.User32.IsWindow(intPtr))
                    {
						intPtr = context.Control.Parent.Handle;
					}
				}
			}
            // With a null context the handle stays zero, so the WindowHandle wraps IntPtr.Zero.
            if (intPtr == IntPtr.Zero || !Win32.User32.IsWindow(intPtr))
            {
				intPtr = IntPtr.Zero;
			}
            return new WindowHandle(intPtr);
		}
	}
}
