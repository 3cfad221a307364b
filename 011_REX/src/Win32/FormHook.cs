/*
 * Gives a modeless WinForms form dialog-style keyboard handling. When the form is shown, a
 * WH_GETMESSAGE hook is installed, and tab-stop controls, group boxes and panels are pushed to the
 * bottom of the Z-order in ascending TabIndex order. IsDialogMessage navigates by Z-order, so this
 * ordering makes it follow the tab order. Keyboard messages removed from the queue go to
 * IsDialogMessage, except arrows, Enter and Escape. Enter and Escape instead click the form's
 * accept or cancel button. Closing the form uninstalls the hook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Win32;
using System.Runtime.InteropServices;

namespace Win32
{
	public class FormHook
	{
		Form form;
		LocalWindowsHook hook;

		List<int> messagesToAccept; //Tastaturnachrichten, die auch bearbeitet werden sollen

		/// <summary>
		/// The hook's lifetime follows the form's Shown and FormClosed events. The list holds
		/// virtual-key codes.
		/// </summary>
		public FormHook(Form form)
		{
			this.form = form;
			this.form.Shown += new System.EventHandler(FormShown);
			this.form.FormClosed +=new FormClosedEventHandler(WindowClosed);
			this.messagesToAccept = new List<int>();
			this.messagesToAccept.Add(40); //DOWN
			this.messagesToAccept.Add(38); // UP
			this.messagesToAccept.Add(13); // ENTER
			this.messagesToAccept.Add(27); // ESCAPE
			this.messagesToAccept.Add(37);  // LEFT
			this.messagesToAccept.Add(39); // RIGHT
		}

		/// <summary>
		/// The ordering otherwise runs only once, in FormShown, so this must be called again if
		/// controls change later. Modal forms are left untouched.
		/// </summary>
		public void Update()
		{
			if (!this.form.Modal)
			{
				InstallHook(form.Controls);
			}
		}

		public void Update(Control.ControlCollection containerControls)
		{
			if (!this.form.Modal)
			{
				InstallHook(containerControls);
			}
		}

		/// <summary>
		/// The hook stays null for a modal form.
		/// </summary>
		void WindowClosed(object sender, FormClosedEventArgs e)
		{
			if (this.hook == null)
				return;
			this.hook.Uninstall();
			this.hook.HookInvoked -= new LocalWindowsHook.HookEventHandler(HookInvoked);
		}

		void FormShown(object sender, EventArgs e)
		{
			if (!this.form.Modal)
			{
				this.hook = new LocalWindowsHook(User32.HookType.WH_GETMESSAGE);
				this.hook.Install();
				this.hook.HookInvoked += new LocalWindowsHook.HookEventHandler(HookInvoked);
				InstallHook(form.Controls);
			}
		}

		public void WndProc(ref Message m)
		{
		}

		void HookInvoked(object sender, LocalWindowsHook.HookEventArgs e)
		{
			// Negative hook codes are passed on untouched. A wParam of 1 (PM_REMOVE) means the
			// message is being removed from the queue, so messages that are only peeked are
			// skipped.
			if (e.HookCode >= 0 && new IntPtr(1) == e.wParam)
			{
				uint msg = (uint)Marshal.ReadInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "Msg").ToInt32());
				uint keyCode = (uint)Marshal.ReadInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "wParam").ToInt32());
				// 0x0100 to 0x0109 is the keyboard range, WM_KEYDOWN through WM_UNICHAR.
				if (msg >= 0x0100 && msg <= 0x0109)
				{
					if (!this.messagesToAccept.Contains((int)keyCode))
					{
						if (User32.IsDialogMessage(form.Handle, e.lParam) != 0)
						{
							// Zeroing the MSG turns it into WM_NULL, so the normal dispatch does
							// nothing with a key IsDialogMessage already handled.
							Marshal.WriteInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "Msg").ToInt32(), 0);
							Marshal.WriteInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "wParam").ToInt32(), 0);
							Marshal.WriteInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "lParam").ToInt32(), 0);

							return;
						}
					}
					else if (keyCode == 27 && this.form != null && this.form.CancelButton != null) //ESCAPE
					{
						if (msg == 0x0100) // WM_KEYDOWN
							this.form.CancelButton.PerformClick();
						return;
					}
					else if (keyCode == 13 && this.form != null && this.form.AcceptButton != null) //ENTER
					{
						if (msg == 0x0100) // WM_KEYDOWN
							this.form.AcceptButton.PerformClick();
						Marshal.WriteInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "Msg").ToInt32(), 0);
						Marshal.WriteInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "wParam").ToInt32(), 0);
						Marshal.WriteInt32(e.lParam, Marshal.OffsetOf(typeof(User32.MSG), "lParam").ToInt32(), 0);
						return;
					}
				}
			}
		}

		static System.Type[] containerTypes = {
			typeof(System.Windows.Forms.SplitterPanel),
			typeof(System.Windows.Forms.ToolStripContainer),
			typeof(System.Windows.Forms.ToolStripContentPanel),
		};

		/// <summary>
		/// SplitterPanel and ToolStripContentPanel derive from Panel, so without this check they
		/// would be moved.
		/// </summary>
		static bool IsContainerType(Control ctrl)
		{
			foreach (var type in containerTypes)
			{
				if(ctrl.GetType().IsSubclassOf(type)  || ctrl.GetType().Equals(type))
					return true;
			}
			return false;
		}

		static void InstallHook(Control.ControlCollection controls)
		{
			// When two controls share a TabIndex, only the first is kept. The other is neither
			// moved nor searched for children.
			SortedDictionary<int, Control> ids = new SortedDictionary<int, Control>();
			foreach (Control ctrl in controls)
			{
				if (!ids.ContainsKey(ctrl.TabIndex))
					ids.Add(ctrl.TabIndex, ctrl);
			}

			foreach (KeyValuePair<int, Control> kvp in ids)
			{
				var ctrl = kvp.Value;
				 try
				{
					// Each move puts the control below the ones already moved. TabIndex values 2,
					// 0, 1 are processed as 0, 1, 2 and end up top to bottom in that order.
					if (ctrl.TabStop || ctrl is GroupBox || ctrl is Panel)
					{
						if (!IsContainerType(ctrl))
							User32.SetWindowPos(ctrl.Handle, User32.HWND_BOTTOM, 0, 0, 0, 0, 1051); // SWP_NOSIZE | SWP_NOMOVE | SWP_NOREDRAW | SWP_NOACTIVATE | SWP_NOSENDCHANGING
					}
				}
				catch(NotSupportedException)
				{
				}


				// Children are still ordered within their parent even when the move was skipped or
				// threw.
				InstallHook(ctrl.Controls);
			}
		}

	}
}
