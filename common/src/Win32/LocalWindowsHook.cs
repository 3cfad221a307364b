using System;

namespace Win32
{
	/// <summary>
	/// A windows hook on the current thread: while installed, every call of the hook raises
	/// HookInvoked and is then passed on to the next hook.
	/// </summary>
	public class LocalWindowsHook
	{
		public class HookEventArgs : EventArgs
		{
			public int HookCode;
			public IntPtr wParam;
			public IntPtr lParam;
		}

		public delegate void HookEventHandler(object sender, HookEventArgs e);

		public event HookEventHandler HookInvoked;

		private readonly User32.HookType hookType;
		private readonly User32.HookProc hookProc;
		private IntPtr hookHandle = IntPtr.Zero;

		public LocalWindowsHook(User32.HookType hook)
		{
			hookType = hook;
			// Kept in a field so the delegate handed to the system is not collected.
			hookProc = new User32.HookProc(CoreHookProc);
		}

		public bool Installed
		{
			get { return hookHandle != IntPtr.Zero; }
		}

		public void Install()
		{
			if (hookHandle == IntPtr.Zero)
				hookHandle = User32.SetWindowsHookEx(hookType, hookProc, IntPtr.Zero, User32.GetCurrentThreadId());
		}

		public void Uninstall()
		{
			if (hookHandle != IntPtr.Zero)
			{
				User32.UnhookWindowsHookEx(hookHandle);
				hookHandle = IntPtr.Zero;
			}
		}

		protected virtual void OnHookInvoked(HookEventArgs e)
		{
			if (HookInvoked != null)
				HookInvoked(this, e);
		}

		private IntPtr CoreHookProc(int code, IntPtr wParam, IntPtr lParam)
		{
			if (code < 0)
				return User32.CallNextHookEx(hookHandle, code, wParam, lParam);

			HookEventArgs e = new HookEventArgs();
			e.HookCode = code;
			e.wParam = wParam;
			e.lParam = lParam;
			OnHookInvoked(e);

			return User32.CallNextHookEx(hookHandle, code, wParam, lParam);
		}
	}
}
