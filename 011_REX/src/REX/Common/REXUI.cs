/*
 * Lays out an extension window from a bit mask of SetupOptions: it finds named controls anywhere
 * under the main control with a recursive name search. It shows or hides bars, builds the tab
 * pages, collapses or restores the two splitters, and moves the dialog, view and note containers
 * into tab pages, the bottom pane or the tool strip container's content panel. State kept between
 * SetupControl calls includes cached controls and saved splitter positions in controlList, the
 * forceLayout first-pass flag, the last layout item name and the last tab mask. Separately,
 * HideCommand collects item names that ApplyHiddenCommands hides in the menu and three tool strips
 * before lining the tool strips up left to right. MainControl has to be set before any lookup,
 * since every name search starts from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Controls;
using CREXToolbox = Autodesk.REX.Controls.CREXToolbox;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;

namespace REX.Common
{
	public class REXUI
	{
		/// <summary>
		/// Bit values combined into a long mask; SetupControl tests several of them as numeric
		/// literals: 16 DialogBottom, 2048 FormFixed, 4096 VSplitFixed, 8192 HSplitFixed, 16384
		/// DisableDocking, 32768 ToolbarIncrementForm, 0x10000 AutoSizeForm.
		/// </summary>
		[Flags]
		public enum SetupOptions
		{
			None = 0,
			List = 1,
			TabDialog = 2,
			TabView = 4,
			TabNote = 8,
			DialogBottom = 16,
			Status = 32,
			Menu = 64,
			ToolBar = 128,
			ToolBarInner = 256,
			ToolMenu = 512,
			ActivateControl = 0x400,
			FormFixed = 0x800,
			VSplitFixed = 0x1000,
			HSplitFixed = 0x2000,
			DisableDocking = 0x4000,
			ToolbarIncrementForm = 0x8000,
			AutoSizeForm = 0x10000
		}


		/// <summary>
		/// Lookups match these strings against the Name property of controls and tool strip items,
		/// so they must equal the names used in the hosted control tree.
		/// </summary>
		public static string NameHSplit = "HSplit";
		public static string NameVSplit = "VSplit";
		public static string NameList = "ListView";
		public static string NameToolbox = "Toolbox";
		public static string NameListImageListLarge = "ListImageListLarge";
		public static string NameListImageListSmall = "ListImageListSmall";
		public static string NameStatus = "Status";
		public static string NameStatusProgress = "StatusProgress";
		public static string NameStatusLabel = "StatusLabel";
		public static string NameStatusHeaderLabel = "StatusHeaderLabel";
		public static string NameMenu = "Menu";
		public static string NameToolBar = "ToolBar";
		public static string NameToolMenu = "ToolMenu";
		public static string NameToolBarInner = "ToolBarInner";
		public static string NameTabControl = "TabControl";
		public static string NameTabView = "TabView";
		public static string NameTabDialog = "TabDialog";
		public static string NameTabNote = "TabNote";
		public static string NameDialog = "DialogContainer";
		public static string NameView = "ViewContainer";
		public static string NameNote = "NoteContainer";
		public static string NameMainPanel = "MainPanel";
		public static string NameLogo = "Logo";
		public static string NameRightContainer = "ToolStripContainerInner";

		/// <summary>
		/// Holds only the tab bits of the previous call (the order mask built in SetupControl), not
		/// the full options, and is compared against that mask to decide whether tabs are rebuilt.
		/// </summary>
		private long PreviousOptions = 0;
		private Form mainForm = null;
		private REXExtensionControl mainControl;
		private Panel dialogControl = null;
		private Panel viewControl = null;
		private Panel noteControl = null;
		private REXWebBrowser wb = null;
		/// <summary>
		/// One-shot flags: BarAdjusted makes the form grow by a bar height at most once per
		/// instance.
		/// </summary>
		private bool MenuAdjusted = false;
        private bool BarAdjusted = false;

		/// <summary>
		/// True until the first SetupControl call that finds all required controls; it forces every
		/// property write and a full tab rebuild on that pass.
		/// </summary>
		private bool forceLayout = true;
		private int previousNumberOfTabs = -1;
		/// <summary>
		/// Name of the layout item applied last; an empty string never matches, so unnamed items
		/// are always applied.
		/// </summary>
		private string lastLayoutItemName = "";

		/// <summary>
		/// The two registrations fix the left-to-right order ApplyHiddenCommands uses: the tool
		/// menu first, then the tool bar, then any strip added later.
		/// </summary>
		public REXUI()
		{
			dialogControl = null;
			viewControl = null;
			noteControl = null;

			AddToolStrip(REXUI.NameToolMenu);
			AddToolStrip(REXUI.NameToolBar);
		}

		/// <summary>
		/// Searches the main form rather than the main control, and returns null when no form is
		/// set or no control named Logo exists.
		/// </summary>
		public PictureBox GetLogo()
		{
			if (MainForm != null)
			{
				Control cn = FindControl(MainForm, NameLogo);
				if (cn != null)
				{
					return (PictureBox)cn;
				}
			}
			return null;
		}

		public void SetLogo(Image LogoImage)
		{
			PictureBox pb = GetLogo();
			if (pb != null)
			{
				pb.Image = LogoImage;
			}
		}

		public Form MainForm
		{
			get { return mainForm; }
			set { mainForm = value; }
		}

		public REXExtensionControl MainControl
		{
			get { return mainControl; }
			set { mainControl = value; }
		}

		/// <summary>
		/// Linear, case-sensitive exact match against the names passed to HideCommand.
		/// </summary>
		public bool FindHiddenCommand(string Name)
		{
			bool res = false;
			foreach (string hide in hiddenCommands)
			{
				if (hide == Name)
				{
					res = true;
					break;
				}
			}
			return res;
		}

		internal List<string> hiddenCommands = new List<string>();
		/// <summary>
		/// Duplicate names are ignored; nothing is hidden until ApplyHiddenCommands runs.
		/// </summary>
		public void HideCommand(string Name)
		{
			if (!FindHiddenCommand(Name))
			{
				hiddenCommands.Add(Name);
			}
		}

		/// <summary>
		/// One row per option bit that maps it to a control name. controlObject caches the control
		/// found on the first pass, and SavedSplitterDistance keeps a splitter position from before
		/// a collapse, with 0 meaning nothing saved.
		/// </summary>
		struct SetupEntry
		{
			public string ControlName;
			public long OptionFlag;
			public object controlObject;
			public long SavedSplitterDistance;

			public SetupEntry(SetupOptions id, string control)
			{
				ControlName = control;
				OptionFlag = (int)id;
				controlObject = null;
				SavedSplitterDistance = 0;
			}
		}
		/// <summary>
		/// Tab entries are handled in this order, view, dialog, note, which together with the index
		/// rules in SetupControl gives the final page order.
		/// </summary>
		SetupEntry[] controlList = new SetupEntry[]
			{
				new SetupEntry(REXUI.SetupOptions.TabView, REXUI.NameTabView),
				new SetupEntry(REXUI.SetupOptions.TabDialog, REXUI.NameTabDialog),
				new SetupEntry(REXUI.SetupOptions.TabNote, REXUI.NameTabNote),
				new SetupEntry(REXUI.SetupOptions.DialogBottom, REXUI.NameDialog),
				new SetupEntry(REXUI.SetupOptions.Status, REXUI.NameStatus),
				new SetupEntry(REXUI.SetupOptions.ToolBar, REXUI.NameToolBar),
				new SetupEntry(REXUI.SetupOptions.ToolBarInner, REXUI.NameToolBarInner),
				new SetupEntry(REXUI.SetupOptions.Menu, REXUI.NameMenu),
				new SetupEntry(REXUI.SetupOptions.ToolMenu, REXUI.NameToolMenu),
				new SetupEntry(REXUI.SetupOptions.List, REXUI.NameList)
			};

		internal List<string> toolStripList = new List<string>();
		/// <summary>
		/// No duplicate check; the order of calls is the order in which strips are placed.
		/// </summary>
		public void AddToolStrip(string Name)
		{
			toolStripList.Add(Name);
		}

		/// <summary>
		/// Stores the selected tab index in the layout item while tabs are shown, so a later
		/// SetupControl that rebuilds the tabs can select the same page again.
		/// </summary>
		public void RememberControl(long Options, REXLayoutItem LayoutItem)
		{
			TabControl tabControl = (TabControl)FindControl(REXUI.NameTabControl);
			if (tabControl == null)
			{
				return;
			}
			if (tabControl.Visible)
			{
				LayoutItem.ActiveTabPage = tabControl.SelectedIndex;
			}
		}

		public void SetupControl(long Options)
		{
			SetupControl(Options, null);
		}

		/// <summary>
		/// Hides a named item, otherwise descends into the drop-down items of menu items only; a
		/// hidden parent stops the descent, so its children are left unchanged.
		/// </summary>
		private void AdjustToolStrip(ToolStripItem a)
		{
			if (FindHiddenCommand(a.Name))
			{
				a.Visible = false;
				return;
			}
			ToolStripMenuItem m = a as ToolStripMenuItem;
			if (m != null)
			{
				if (FindHiddenCommand(a.Name))
				{
					a.Visible = false;
					return;
				}
				if ((m.DropDownItems != null) && (m.DropDownItems.Count != 0))
				{
					foreach (ToolStripItem a2 in m.DropDownItems)
					{
						AdjustToolStrip(a2);
					}
				}
			}
		}

		/// <summary>
		/// Menu items are searched at every depth, but tool strip items only one level into
		/// drop-down buttons, and the type test by name matches that exact class only.
		/// </summary>
		internal void ApplyHiddenCommands()
		{
			if (hiddenCommands.Count > 0)
			{
				MenuStrip menuStrip = GetMenuStrip();
				foreach (ToolStripItem a in menuStrip.Items)
				{
					AdjustToolStrip(a);
				}
				int x = 0;
				while (x < 3)
				{
					ToolStrip commandStrip;
					if (x == 0)
					{
						commandStrip = GetToolMenu();
					}
					else if (x == 1)
					{
						commandStrip = GetToolBar();
					}
					else
					{
						commandStrip = GetToolBarInner();
					}
					IEnumerator a2 = commandStrip.Items.GetEnumerator();
					while (a2.MoveNext())
					{
						ToolStripItem a3 = (ToolStripItem)a2.Current;
						if (FindHiddenCommand(a3.Name))
						{
							a3.Visible = false;
						}
						else if (a3.GetType().Name == "ToolStripDropDownButton")
						{
							ToolStripDropDownButton b = (ToolStripDropDownButton)a3;
							foreach (ToolStripItem a4 in b.DropDownItems)
							{
								if (FindHiddenCommand(a4.Name))
								{
									a4.Visible = false;
								}
							}
						}
					}
					x++;
				}
			}

			{
				// Runs even with no hidden commands: strips found by name are placed in a row with
				// a 1-pixel gap, e.g. widths 200 and 150 give x = 0 and x = 201. Names not found
				// are skipped.
				int current = 0;
				foreach (string s in toolStripList)
				{
					ToolStrip toolStrip = (ToolStrip)FindControl(s);
					if (toolStrip != null)
					{
						toolStrip.Location = new Point(current, 0);
						current += toolStrip.Width + 1;
					}
				}
			}
		}

		/// <summary>
		/// Options of -1 leaves the layout untouched, and a second call with the same named layout
		/// item returns at once, so a new item name is needed to relayout.
		/// </summary>
		public void SetupControl(long Options, REXLayoutItem LayoutItem)
		{
			Control control;
			if (Options == -1)
			{
				return;
			}
			if ((LayoutItem != null)
				&& (lastLayoutItemName == LayoutItem.Name)
				&& (lastLayoutItemName != ""))
			{
				return;
			}
			// If any required control is missing the method returns before changing any saved
			// state, so forceLayout stays set for the next call.
			TabControl tabControl = (TabControl)FindControl(REXUI.NameTabControl);
			SplitContainer HSplit = (SplitContainer)FindControl(REXUI.NameHSplit);
			SplitContainer VSplit = (SplitContainer)FindControl(REXUI.NameVSplit);
			ToolStripContainer t = (ToolStripContainer)FindControl(REXUI.NameRightContainer);
			CREXToolbox.HostToolbox toolbox = GetToolbox();
			if (dialogControl == null) { dialogControl = (Panel)FindControl(REXUI.NameDialog); }
			if (viewControl == null) { viewControl = (Panel)FindControl(REXUI.NameView); }
			if (noteControl == null) { noteControl = (Panel)FindControl(REXUI.NameNote); }

			Panel DialogControl = dialogControl;
			Panel ViewControl = viewControl;
			Panel NoteControl = noteControl;
			if (((tabControl == null) ||
					(HSplit == null)) ||
					(VSplit == null) ||
					(DialogControl == null) ||
					(ViewControl == null) ||
					(NoteControl == null) ||
					(t == null))
			{
				return;
			}
			Control ContentPanel = t.ContentPanel;
			bool ResetViews = false;
			int num = 0;
			long order = 0L;
			// First pass counts the requested tab bits and collects them in order; e.g.
			// TabDialog|TabView|Status (2|4|32) gives num = 2 and order = 6.
			for (int i = 0; i < controlList.GetLength(0); i++)
			{
				bool lOpt = (Options & controlList[i].OptionFlag) != 0;
				if ((controlList[i].OptionFlag == 4L) ||
					(controlList[i].OptionFlag == 8L) ||
					(controlList[i].OptionFlag == 2L))
				{
					if (lOpt)
					{
						num++;
						order |= controlList[i].OptionFlag;
					}
				}
			}
			for (int i = 0; i < controlList.GetLength(0); i++)
			{
				bool flag2 = !((Options & controlList[i].OptionFlag) == 0L);
				// The cached object wins over a fresh search. For tab pages this matters: a page
				// removed from the tab control leaves the tree, so a new search would no longer
				// find it.
				control = FindControl(controlList[i].ControlName);
				if (controlList[i].controlObject == null)
				{
					controlList[i].controlObject = control;
				}
				else
				{
					control = (Control)controlList[i].controlObject;
				}
				if ((controlList[i].OptionFlag == 4L) ||
					(controlList[i].OptionFlag == 8L) ||
					(controlList[i].OptionFlag == 2L))
				{
					// Tabs are rebuilt when more than one is wanted, on the first pass, or when
					// the tab mask changed; otherwise the entry falls through to the plain
					// visibility branch below.
					if (((num > 1) || forceLayout) || (PreviousOptions != order))
					{
						if (control == null) { continue; }
						TabPage item = (TabPage)control;
						// On later passes a page that is already present and still wanted is left
						// alone, so its contents are not cleared.
						if (!forceLayout)
						{
							if (flag2 && tabControl.TabPages.Contains(item))
							{
								continue;
							}
						}
						ResetViews = true;
						item.Controls.Clear();
						if (flag2)
						{
							// Each page goes to a fixed slot only if enough pages exist already.
							// From an empty tab control with all three bits: view is added
							// ([View]), dialog is inserted at 0 ([Dialog, View]), note finds only
							// 2 pages and is added last ([Dialog, View, Note]).
							int index = -1;
							if (controlList[i].OptionFlag == 2)
							{
								if (tabControl.TabPages.Count > 0)
									index = 0;
							}
							if (controlList[i].OptionFlag == 4)
							{
								if (tabControl.TabPages.Count > 1)
									index = 1;
							}
							if (controlList[i].OptionFlag == 8)
							{
								if (tabControl.TabPages.Count > 2)
									index = 2;
							}
							if (!tabControl.TabPages.Contains(item))
							{
								if (index >= 0)
								{
									tabControl.TabPages.Insert(index, item);
									
								}
								else
								{
									tabControl.TabPages.Add(item);
									
								}
							}
						}
						else
						{
							tabControl.TabPages.Remove(item);
						}
						continue;
					}
				}
				// Hiding the bottom dialog collapses HSplit by moving the splitter to the full
				// height. The position is saved only when none is saved yet and is never reset, so
				// later restores return to that first saved value.
				if (controlList[i].OptionFlag == 16L)
				{
					if (!flag2)
					{
						if (controlList[i].SavedSplitterDistance == 0)
						{
							controlList[i].SavedSplitterDistance = HSplit.SplitterDistance;
						}
						if (!HSplit.IsSplitterFixed)
						{
							HSplit.Panel1MinSize = 0;
							HSplit.Panel2MinSize = 0;
							HSplit.SplitterDistance = HSplit.Height;
							HSplit.IsSplitterFixed = true;
						}
					}
					else if (flag2 && (controlList[i].SavedSplitterDistance != 0) && (HSplit.IsSplitterFixed))
					{
						HSplit.SplitterDistance = (int)controlList[i].SavedSplitterDistance;
						HSplit.IsSplitterFixed = false;
					}
				}
				else if (controlList[i].OptionFlag == 1L)
				{
					if (!flag2)
					{
						if (controlList[i].SavedSplitterDistance == 0)
						{
							controlList[i].SavedSplitterDistance = VSplit.SplitterDistance;
						}
						if (!VSplit.IsSplitterFixed)
						{
							VSplit.Panel1MinSize = 0;
							VSplit.Panel2MinSize = 0;
							VSplit.SplitterDistance = 1;
							VSplit.IsSplitterFixed = true;
						}
					}
					else if (flag2 && (controlList[i].SavedSplitterDistance != 0) && (VSplit.IsSplitterFixed))
					{
						VSplit.SplitterDistance = (int)controlList[i].SavedSplitterDistance;
						VSplit.IsSplitterFixed = false;
					}
					if ((toolbox != null) &&
						((((Control)toolbox).Visible != flag2) || (forceLayout)))
					{
						((Control)toolbox).Visible = flag2;
					}
				}
				else if (control != null)
				{
					if ((control.Visible != flag2) || (forceLayout))
					{
						control.Visible = flag2;
					}
				}
			}

			// With fewer than two pages no tab strip is shown; clearing the pages makes the later
			// tab-page lookups fail, so the containers go straight into the content panel.
			if (ResetViews)
			{
				if (tabControl.TabPages.Count < 2)
				{
					tabControl.Visible = false;
					tabControl.TabPages.Clear();
				}
				else
				{
					tabControl.Visible = true;
					tabControl.Dock = DockStyle.Fill;
					tabControl.Update();
				}
			}

			if (LayoutItem != null && LayoutItem.Dialog != null)
			{
				// A page in the page area keeps its own size: the dialog container scrolls it when the area is smaller.
				if ((Options & 16L) == 0L && LayoutItem.Dialog.Dock != DockStyle.Fill)
					LayoutItem.Dialog.MinimumSize = LayoutItem.Dialog.Size;
				// Clear is true here, so any earlier page in the dialog container is removed
				// before the layout item's dialog is added.
				SetControl(DialogControl, LayoutItem.Dialog, true);
				DialogControl.AutoScrollMinSize = LayoutItem.Dialog.MinimumSize;
				// The lower pane gets the item's default dialog height, e.g. HSplit height 600 and
				// default 200 put the splitter at 400.
				if ((Options & 16L) != 0L)
				{
					if (HSplit.SplitterDistance != (HSplit.Height - LayoutItem.DefaultDialogSize.Height))
					{
						HSplit.SplitterDistance = HSplit.Height - LayoutItem.DefaultDialogSize.Height;
					}
				}
			}
			else if (DialogControl.Controls.Count > 0)
			{
				DialogControl.Controls.Clear();
			}
			if (LayoutItem != null && LayoutItem.View != null)
			{
				SetControl(ViewControl, LayoutItem.View, true);
			}
			else if (ViewControl.Controls.Count > 0)
			{
				ViewControl.Controls.Clear();
			}
			// These flags only ever fix splitters; they are unfixed again only by the restore
			// paths of DialogBottom and List.
			if ((Options & 8192L) != 0L)
			{
				if (!HSplit.IsSplitterFixed)
					HSplit.IsSplitterFixed = true;
			}
			if ((Options & 4096L) != 0L)
			{
				if (!VSplit.IsSplitterFixed)
					VSplit.IsSplitterFixed = true;
			}
			// mainForm is used without a null check here, so the form must be assigned before any
			// layout call that gets this far.
			if ((Options & 2048L) != 0L)
			{
				if ((this.mainForm.FormBorderStyle != FormBorderStyle.FixedDialog) || (forceLayout))
				{
					this.mainForm.FormBorderStyle = FormBorderStyle.FixedDialog;
					this.mainForm.MaximizeBox = false;
					this.mainForm.MinimizeBox = false;
				}
			}
			else if ((this.mainForm.FormBorderStyle != FormBorderStyle.Sizable) || (forceLayout))
			{
				this.mainForm.FormBorderStyle = FormBorderStyle.Sizable;
				this.mainForm.MaximizeBox = true;
				this.mainForm.MinimizeBox = true;
			}
			// A dialog tab takes precedence over the bottom pane, and the content panel is used
			// when the dialog tab page is not in the tab control. SetControl's Add moves a
			// container out of its previous parent.
			if ((Options & 2L) != 0L)
			{
				TabPage tabDialog = (TabPage)this.FindControl(tabControl, REXUI.NameTabDialog);
				Control bottomDialogControl;
				if (tabDialog != null)
				{
					bottomDialogControl = tabDialog;
				}
				else
				{
					bottomDialogControl = ContentPanel;
				}
				SetControl(bottomDialogControl, DialogControl);
			}
			else if ((Options & 16L) != 0L)
			{
				SetControl(HSplit.Panel2, DialogControl);
			}
			else
			{
				DialogControl.Visible = false;
			}
			if ((Options & 4L) != 0L)
			{
				TabPage tabView = (TabPage)this.FindControl(tabControl, REXUI.NameTabView);
				if (tabView != null)
				{
					SetControl(tabView, ViewControl);
				}
				else
				{
					SetControl(ContentPanel, ViewControl);
				}
			}
			else
			{
				ViewControl.Visible = false;
			}
			if ((Options & 8L) != 0L)
			{
				TabPage tabNote = (TabPage)this.FindControl(tabControl, REXUI.NameTabNote);
				if (tabNote != null)
				{
					SetControl(tabNote, NoteControl);
				}
				else
				{
					SetControl(ContentPanel, NoteControl);
				}
			}
			else
			{
				NoteControl.Visible = false;
			}
			// A remembered tab is selected again only after the tabs were rebuilt in this pass.
			if (LayoutItem != null)
			{
				if (tabControl.Visible)
				{
					if (ResetViews)
					{
						tabControl.Refresh();
						tabControl.SelectTab(LayoutItem.ActiveTabPage);
						tabControl.SelectedTab.Refresh();
					}
				}
			}
			// The variable is true when the DisableDocking bit is absent, and then all four grips
			// are shown.
			bool disableDocking = (Options & 16384L) == 0;
			GetToolMenu().GripStyle = (disableDocking) ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
			GetMenuStrip().GripStyle = (disableDocking) ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
			GetToolBar().GripStyle = (disableDocking) ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
			GetToolBarInner().GripStyle = (disableDocking) ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
			if (MainForm != null)
			{
				// Each present bar overwrites BarHeight, so the form grows by the height of the
				// last one checked rather than the sum; e.g. menu 24 and tool bar 25 add 25.
				if (((Options & 32768L) != 0L) && BarAdjusted == false)
				{
					int BarHeight = 0;
					if ((Options & 64) != 0)
					{
						BarHeight = GetMenuStrip().Height;
					}
					if ((Options & 512) != 0)
					{
						BarHeight = GetToolMenu().Height;
					}
					if ((Options & 128) != 0)
					{
						BarHeight = GetToolBar().Height;
					}
					if ((Options & 256) != 0)
					{
						BarHeight = GetToolBarInner().Height;
					}
					if (BarHeight > 0)
					{
						MainForm.Height += BarHeight;
						BarAdjusted = true;
					}
				}
				// With a menu or tool menu, the form's controls named Help and About are hidden
				// and the logo is moved to the point (old Y, 10).
				if ((Options & (512 | 64)) != 0)
				{
					control = FindControl(MainForm, "Help");
					if (control != null)
					{
						control.Visible = false;
					}
					control = FindControl(MainForm, "About");
					if (control != null)
					{
						control.Visible = false;
					}
					PictureBox Logo = this.GetLogo();
					if (Logo != null)
					{
						Logo.Location = new Point(Logo.Location.Y, 10);
					}
				}
				if (((Options & 0x10000L) != 0L) && (MenuAdjusted == false))
				{
					MenuAdjusted = true;
				}
			}
			if (LayoutItem != null)
			{
				// Top-level menu items are enabled unless named in DisableCommands; drop-down menu
				// entries are not checked. The flag named disableItem holds the enabled state.
				if (LayoutItem.DisableCommands != null)
				{
					MenuStrip menuStrip = GetMenuStrip();
					foreach (ToolStripItem item in menuStrip.Items)
					{
						bool disableItem = true;
						foreach (string name in LayoutItem.DisableCommands)
						{
							if (name == item.Name)
							{
								disableItem = false;
								break;
							}
						}
						if ((item.Enabled != disableItem) || forceLayout)
						{
							item.Enabled = disableItem;
						}
					}
					for (int i = 0; i < 3; i++)
					{
						ToolStrip commandStrip;
						if (i == 0)
						{
							commandStrip = GetToolMenu();
						}
						else if (i == 1)
						{
							commandStrip = GetToolBar();
						}
						else
						{
							commandStrip = GetToolBarInner();
						}
						IEnumerator enumerator = commandStrip.Items.GetEnumerator();
						while (enumerator.MoveNext())
						{
							// Every top-level tool strip item is made visible again here,
							// including items hidden by ApplyHiddenCommands.
							ToolStripItem item = (ToolStripItem)enumerator.Current;
							item.Visible = true;
							bool flag = true;
							foreach (string name in LayoutItem.DisableCommands)
							{
								if (name == item.Name)
								{
									flag = false;
									break;
								}
							}
							if ((item.Enabled != flag) || forceLayout)
							{
								item.Enabled = flag;
							}
							if (item is ToolStripDropDownButton)
							{
								ToolStripDropDownButton drop = (ToolStripDropDownButton)item;
								foreach (ToolStripItem item2 in drop.DropDownItems)
								{
									flag = true;
									foreach (string name in LayoutItem.DisableCommands)
									{
										if (name == item2.Name)
										{
											flag = false;
											break;
										}
									}
									if ((item2.Enabled != flag) || forceLayout)
									{
										item2.Enabled = flag;
									}
								}
							}
						}
					}
				}
			}
			// State for the next call; PreviousOptions receives only the tab mask, matching the
			// comparison made in the tab rebuild test.
			forceLayout = false;
			previousNumberOfTabs = num;
			if (LayoutItem != null)
			{
				lastLayoutItemName = LayoutItem.Name;
			}
			else
			{
				lastLayoutItemName = "";
			}
			PreviousOptions = order;
		}

		/// <summary>
		/// Adds the user control to the panel named MainPanel, searched on the main form, filling
		/// it; nothing happens if that panel is not found.
		/// </summary>
		internal void SetControl(UserControl uc)
		{
			Control dlg = GetDialogPanel();
			if (dlg != null)
			{
				dlg.Controls.Add(uc);
				uc.Dock = DockStyle.Fill;
				uc.Update();
			}
		}

		internal CREXToolbox.HostToolbox GetToolbox()
		{
			Control ctrl = FindControl(REXUI.NameToolbox);
			return (CREXToolbox.HostToolbox)ctrl;
		}
		/// <summary>
		/// An empty name makes FindControl return the first direct child, so this yields whatever
		/// is currently hosted in the dialog container.
		/// </summary>
		internal Control GetDialogContent()
		{
			Control ctrl = FindControl(REXUI.NameDialog);
			return FindControl(ctrl, "");
		}

		internal Control GetNoteContent()
		{
			Control ctrl = FindControl(REXUI.NameNote);
			return FindControl(ctrl, "");
		}

		/// <summary>
		/// Assumes the note container's first child is a WebBrowser; the cast throws for any other
		/// control.
		/// </summary>
		internal System.Windows.Forms.WebBrowser GetNoteBrowser()
		{
			return (System.Windows.Forms.WebBrowser)GetNoteContent();
		}

		/// <summary>
		/// Reads the main control's Components property by reflection and returns the first
		/// component whose type is exactly ImageList and whose Tag string equals TagName. Any
		/// exception, such as a missing property or a non-string Tag, yields null.
		/// </summary>
		public ImageList GetImageList(string TagName)
		{
			try
			{
				System.ComponentModel.IContainer list = (System.ComponentModel.IContainer)
					MainControl.GetType().InvokeMember("Components",
						BindingFlags.GetProperty, null, MainControl, null);
				if (list != null)
				{
					foreach (IComponent cn in list.Components)
					{
						if ((cn.GetType() == typeof(System.Windows.Forms.ImageList)) &&
							((string)((System.Windows.Forms.ImageList)cn).Tag == TagName))
						{
							return (System.Windows.Forms.ImageList)cn;
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
			return null;
		}

		internal ImageList GetLargeImageList()
		{
			return GetImageList(REXUI.NameListImageListLarge);
		}

		internal ImageList GetSmallImageList()
		{
			return GetImageList(REXUI.NameListImageListSmall);
		}

		internal Control GetViewContent()
		{
			Panel ctrl = (Panel)FindControl(REXUI.NameView);
			return FindControl(ctrl, "");
		}

		internal MenuStrip GetMenuStrip()
		{
			return (MenuStrip)FindControl(REXUI.NameMenu);
		}
		internal ToolStrip GetToolMenu()
		{
			return (ToolStrip)FindControl(REXUI.NameToolMenu);
		}

		internal ToolStrip GetToolBar()
		{
			return (ToolStrip)FindControl(REXUI.NameToolBar);
		}

		public ToolStrip GetToolBarInner()
		{
			return (ToolStrip)FindControl(REXUI.NameToolBarInner);
		}

		internal StatusStrip GetStatusStrip()
		{
			return (StatusStrip)FindControl(REXUI.NameStatus);
		}

		/// <summary>
		/// Items.Find searches nested items too; the code assumes a match exists, since an empty
		/// result makes the index throw.
		/// </summary>
		internal ToolStripProgressBar GetStatusProgress()
		{
			return (ToolStripProgressBar)GetStatusStrip().Items.Find(REXUI.NameStatusProgress, true)[0];
		}

		internal ToolStripLabel GetStatusLabel()
		{
			return (ToolStripLabel)GetStatusStrip().Items.Find(REXUI.NameStatusLabel, true)[0];
		}

		internal ToolStripLabel GetStatusHeaderLabel()
		{
			return (ToolStripLabel)GetStatusStrip().Items.Find(REXUI.NameStatusHeaderLabel, true)[0];
		}

		internal Form GetMainForm()
		{
			return mainForm;
		}

		/// <summary>
		/// One REXWebBrowser instance is created on first use and reused; its target browser is
		/// looked up again on every call.
		/// </summary>
		internal void NavigateBrowser(string url)
		{
			if (wb == null)
			{
				wb = new REXWebBrowser();
			}
			wb.URL = url;
			wb.Browser = GetNoteBrowser();
			wb.Start();
		}

		private Control GetDialogPanel()
		{
			Control[] cs = mainForm.Controls.Find(REXUI.NameMainPanel, true);
			if ((cs != null) && (cs.GetLength(0) > 0))
			{
				return cs[0];
			}
			return null;
		}

		private Control FindControl(string Name)
		{
			return FindControl(mainControl, Name);
		}

		/// <summary>
		/// A non-empty name is searched at any depth and the first match wins; an empty name
		/// instead returns the first direct child, or null when there is none.
		/// </summary>
		private Control FindControl(Control parentControl, string Name)
		{
			if (Name != "")
			{
				Control[] cs = parentControl.Controls.Find(Name, true);
				if (cs.GetLength(0) > 0)
				{
					return cs[0];
				}
			}
			else
			{
				if (parentControl.Controls.Count > 0)
				{
					return parentControl.Controls[0];
				}
			}
			return null;
		}

		/// <summary>
		/// Same rules as the Control overload, rooted at a form.
		/// </summary>
		private Control FindControl(Form parentControl, string Name)
		{
			if (Name != "")
			{
				Control[] cs = parentControl.Controls.Find(Name, true);
				if (cs.GetLength(0) > 0)
				{
					return cs[0];
				}
			}
			else
			{
				if (parentControl.Controls.Count > 0)
				{
					return parentControl.Controls[0];
				}
			}
			return null;
		}

		private void SetControl(Control ctrl)
		{
			SetControl(mainControl, ctrl);
		}

		private void SetControl(Control parentControl, Control dlgControl)
		{
			SetControl(parentControl, dlgControl, false);
		}

		/// <summary>
		/// Makes both controls visible and docks the child to fill. Only when the child is not
		/// already inside the parent is it added, clearing existing children first if Clear is set,
		/// so repeated calls neither duplicate nor clear it.
		/// </summary>
		private void SetControl(Control parentControl, Control dlgControl, bool Clear)
		{
			if (!dlgControl.Visible)
			{
				dlgControl.Visible = true;
			}
			if (!parentControl.Visible)
			{
				parentControl.Visible = true;
			}
			if (dlgControl.Dock != System.Windows.Forms.DockStyle.Fill)
			{
				dlgControl.Dock = System.Windows.Forms.DockStyle.Fill;
			}
			if (!parentControl.Controls.Contains(dlgControl))
			{
				if (Clear)
				{
					parentControl.Controls.Clear();
				}
				parentControl.Controls.Add(dlgControl);
			}
		}
	}
}
