/*
 * Keeps an ordered list of layout entries and builds the UI's toolbox from it. Group entries
 * become tabs, and other visible entries become items filed under the tab named by their
 * GroupName. Selecting an entry ORs its option bits with ConstOptions and passes them, with the
 * entry, to REX.SetupControl; leaving an entry passes the same values to REX.RememberControl, and
 * Current tracks the selected entry. Entries are registered with the AddLayout methods, then Setup
 * or Update rebuilds the toolbox, while the Events flag mutes the toolbox selection handlers
 * during the rebuild's own first selection.
 */
using System.Collections.Generic;

namespace REX.Common
{
	public class REXLayout
	{
		/// <summary>
		/// Owning UI; it supplies the toolbox, the large image list and the main control and form,
		/// and receives the SetupControl and RememberControl calls.
		/// </summary>
		private REXUI REX;
		/// <summary>
		/// Entry last selected; it may be null, and may still refer to a removed or cleared entry
		/// because RemoveLayout and Clear do not reset it.
		/// </summary>
		private REXLayoutItem CurrentItem;
		/// <summary>
		/// Options passed to SetupControl when the toolbox ends up with neither items nor tabs.
		/// </summary>
		private long defaultOptions;
		/// <summary>
		/// Bits ORed into every entry's Options on select and deselect, so any bit set here is on
		/// for all layouts.
		/// </summary>
		private long constOptions;
		/// <summary>
		/// Registration order matters: a group entry must come before its members for ToolboxSetup
		/// to find its tab.
		/// </summary>
		private List<REXLayoutItem> Items = new List<REXLayoutItem>();
		/// <summary>
		/// Set only inside ToolboxSetup around the first selection; read through DisableEvents.
		/// </summary>
		private bool Events;

		public REXLayout(REXUI UI)
		{
			REX = UI;
			// In this class 641 is applied as is, without ConstOptions, and only when ToolboxSetup
			// finds nothing to show.
			defaultOptions = 641L;
			constOptions = 0L;
			Events = false;
		}
		/// <summary>
		/// Disposes and nulls each entry's Dialog and View, then the UI's main control and main
		/// form; the entries stay in the list, so Clear is still needed to drop them.
		/// </summary>
		public void DisposeControls()
		{
			for (int i = 0; i < Count; i++)
			{
				if (Items[i].Dialog != null)
				{
					Items[i].Dialog.Dispose();
					Items[i].Dialog = null;
                }
				if (Items[i].View != null)
				{
					Items[i].View.Dispose();
					Items[i].View = null;
				}
			}
			if (REX.MainControl != null)
			{
				REX.MainControl.Dispose();
				REX.MainControl = null;
			}
			if (REX.MainForm != null)
			{
				REX.MainForm.Dispose();
				REX.MainForm = null;
			}
		}
    	
		/// <summary>
		/// Drops all entries but leaves Current and the built toolbox as they are until the next
		/// Setup or Update.
		/// </summary>
		public void Clear()
		{ Items.Clear(); }
    	
		public long DefaultOptions { get => defaultOptions; set => defaultOptions = value; }
		public long ConstOptions { get => constOptions; set => constOptions = value; }
		
		/// <summary>
		/// Same storage as ConstOptions, read and written as the SetupOptions enum.
		/// </summary>
		public REXUI.SetupOptions ConstOptionsByEnum { get => ( REXUI.SetupOptions ) constOptions; set => constOptions = ( long ) value; }

		/// <summary>
		/// Each AddLayout_ helper registers a LayoutType.Layout entry with a fixed option value, no
		/// image index and the given image; this one uses 2, with the dialog and no view.
		/// </summary>
		public void AddLayout_Dialog(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(
				REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				2L,
				Dialog, null,
				LayoutImage));
		}
		public void AddLayout_Dialog_Menu(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(
				REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				66L,
				Dialog, null,
				LayoutImage));
		}
		public void AddLayout_Dialog_ToolBarMenu_ToolBar(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(
				REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
                642L,
				Dialog, null,
				LayoutImage));
		}
		public void AddLayout_OptionsList_Menu_RightDialog(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				67L,
				Dialog, null,
				LayoutImage));
		}
		public void AddLayout_OptionsList_Menu_RightDialogAndViewOnTabs(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Windows.Forms.Control View,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				71L,
				Dialog, View,
				LayoutImage));
		}
		public void AddLayout_OptionsList_Menu_RightDialogAndViewAndHtmlNoteOnTabs(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Windows.Forms.Control View,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				79L,
				Dialog, View,
				LayoutImage));
		}
		/// <summary>
		/// The bottom dialog is stored as the entry's Dialog and the right dialog as its View.
		/// </summary>
		public void AddLayout_OptionsList_Menu_BottomDialog_RightDialog(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Windows.Forms.Control BottomDialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				85L,
				BottomDialog, Dialog,
				LayoutImage));
		}
		/// <summary>
		/// As above, the bottom dialog goes into Dialog and the right dialog into View.
		/// </summary>
		public void AddLayout_OptionsList_Menu_BottomDialog_RightDialogAndHtmlNoteOnTabs(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Windows.Forms.Control BottomDialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				93L,
				BottomDialog, Dialog,
				LayoutImage));
		}
		public void AddLayout_OptionsList_ToolBarMenu_ToolBar_RightDialog(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				643L,
				Dialog, null,
				LayoutImage));
		}
		public void AddLayout_OptionsList_ToolBarMenu_ToolBar_RightDialogAndViewOnTabs(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Windows.Forms.Control View,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				647L,
				Dialog, View,
				LayoutImage));
		}
		/// <summary>
		/// The bottom dialog again becomes the entry's Dialog and the right dialog its View.
		/// </summary>
		public void AddLayout_OptionsList_ToolBarMenu_ToolBar_BottomDialog_RightDialog(string Name, string GroupName, string Description,
			System.Windows.Forms.Control Dialog,
			System.Windows.Forms.Control BottomDialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				661L,
				BottomDialog, Dialog,
				LayoutImage));
		}
		/// <summary>
		/// Here the bottom dialog comes first in the parameter list; it is still stored as Dialog,
		/// with the right dialog as View.
		/// </summary>
		public void AddLayout_OptionsList_ToolBarMenu_ToolBar_BottomDialog_RightDialogAndHtmlNoteOnTabs(string Name, string GroupName, string Description,
			System.Windows.Forms.Control BottomDialog,
			System.Windows.Forms.Control Dialog,
			System.Drawing.Image LayoutImage)
		{
			Items.Add(new REXLayoutItem(REXLayoutItem.LayoutType.Layout,
				Name, GroupName, Description,
				669L,
				BottomDialog, Dialog,
				LayoutImage));
		}
		/// <summary>
		/// Adds a caller-built entry as is; the helpers above only make Layout entries, so group
		/// entries are registered through here.
		/// </summary>
		public void AddLayout(REXLayoutItem LayoutItem)
		{
			Items.Add(LayoutItem);    
		}
		
		/// <summary>
		/// Rebuilds the toolbox from scratch; Update calls it only while the toolbox is visible.
		/// </summary>
		public void ToolboxUpdate()
		{
			ToolboxSetup();
		}
        
        /// <summary>
        /// Resets the toolbox's categories, items and styling, adds a tab per visible group and an
        /// item per other visible entry, then selects the first item and applies its options.
        /// </summary>
        public void ToolboxSetup()
        {
            // With no toolbox nothing is built, selected or applied, and Current is left
            // unchanged.
            var toolbox = REX.GetToolbox();
            if (toolbox == null)
                return;

            toolbox.SuspendLayout();
            toolbox.TabStop = true;
            toolbox.Categories.Clear();
            toolbox.Items.Clear();
            toolbox.ShowAll = true;
            toolbox.ShowPointer = false;
            toolbox.AllowTabsActions = false;
            toolbox.AllowToolboxItems = true; 
            toolbox.DrawCollapsedIcon = false;
            toolbox.DrawTabLevel = false;
            toolbox.DrawTabUnderline = Autodesk.REX.Controls.CREXToolbox.Toolbox.ColorStyle.None;
            toolbox.ItemHeight = 34;
            toolbox.TabHeight = 34;
            toolbox.TabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            toolbox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            toolbox.BackColorGradientEnd = System.Drawing.SystemColors.Window;
            toolbox.BackColorGradientStart = System.Drawing.SystemColors.Window;
            toolbox.ItemHoverColor = System.Drawing.Color.FromArgb(226, 233, 245);
            toolbox.ItemHoverColorBottom = System.Drawing.Color.FromArgb(181, 197, 255);
            toolbox.ItemSelectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            toolbox.ItemSelectColorBottom = System.Drawing.Color.FromArgb(220, 220, 220);
            toolbox.ItemSelectHoverColor = toolbox.ItemSelectColor;
            toolbox.ItemSelectHoverColorBottom = toolbox.ItemSelectColorBottom;
            toolbox.ItemSelectHoverColorBottom = toolbox.ItemSelectColorBottom;		  
            toolbox.TabColorStyle = Autodesk.REX.Controls.CREXToolbox.Toolbox.ColorStyle.Left2Right;
            toolbox.TabSelectColorBottom = System.Drawing.Color.Lavender;
            // Each channel of the system Control colour is scaled to 80% and truncated, e.g. 240
            // becomes 192.
            toolbox.ItemSelectBorderColor = System.Drawing.Color.FromArgb((int)(System.Drawing.SystemColors.Control.R * 0.8), (int)(System.Drawing.SystemColors.Control.G * 0.8), (int)(System.Drawing.SystemColors.Control.B * 0.8));
            toolbox.BorderColor = toolbox.ItemSelectBorderColor;

            // The first registered entry becomes current for now; the toolbox selection below
            // then applies the first visible item's options and makes that item current.
            if (Count > 0)
                CurrentItem = Items[0];
            for (int i = 0; i < Count; i++)
            {
                // Hidden groups get no tab, so their members fall back to the top level.
                if (Items[i].Type == REXLayoutItem.LayoutType.Group && Items[i].Visible)
                {
                    Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab tab = new Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab();
                    tab.Text = Items[i].Description;
                    tab.Name = Items[i].Name;
                    tab.Tag = Items[i];
                    tab.Items.Clear();
                    tab.AllowDelete = false;
                    tab.Opened = true;
                    toolbox.Categories.Add(tab);
                }
                else
                {
                    if (!Items[i].Visible)
                        continue;
                    Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab tab = null;
                    Autodesk.REX.Controls.CREXToolbox.Toolbox.Item item = new Autodesk.REX.Controls.CREXToolbox.Toolbox.Item();
                    item.Text = Items[i].Description;
                    item.Name = Items[i].Name;
                    // Only tabs added earlier in this loop are searched; if the group comes later
                    // in Items, is hidden or does not match, the item goes to the top level.
                    if (Items[i].GroupName != "")
                    {
                        foreach (Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab T in toolbox.Categories)
                            if (T.Name == Items[i].GroupName)
                            {
                                tab = T;
                                break;
                            }
                    }
                    // An index other than -1 takes the picture from the UI's large image list; a
                    // LayoutImage set on the entry then overrides it.
                    if (Items[i].ImageIndex != -1)
                    {
                        System.Windows.Forms.ImageList ImageList = REX.GetLargeImageList();
                        if (ImageList != null)
                        {
                            item.Image = ImageList.Images[Items[i].ImageIndex];
                        }
                    }
                    if (Items[i].LayoutImage != null)
                    {
                        item.Image = Items[i].LayoutImage;
                    }
                    // The Tag carries the entry back to ToolboxSelect, ToolboxDeSelect and the
                    // first selection below.
                    item.Tag = Items[i];
                    if (tab == null)
                        toolbox.Items.Add(item);
                    else
                        tab.Items.Add(item);
                }
            }
            // While set, ToolboxSelect and ToolboxDeSelect return at once; the chosen entry's
            // options are applied directly below instead.
            Events = true;
            // With no item and no tab at all, DefaultOptions alone is applied and no entry is
            // passed.
            if (toolbox.Items.Count > 0 || toolbox.Categories.Count > 0)
            {
                Autodesk.REX.Controls.CREXToolbox.Toolbox.Item tamp = null;
                // Top-level items come first; with none, the first tab holding any item is opened
                // and its first item selected.
                if (toolbox.Items.Count == 0)
                {
                    foreach (Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab tp in toolbox.Categories)
                        if (tp.Items.Count > 0)
                        {
                            tp.Items[0].Select();
                            tamp = tp.Items[0];
                            tp.Opened = true;
                            break;
                        }
                }
                else
                {
                    toolbox.Items[0].Select();
                    tamp = toolbox.Items[0];
                }
                // If every tab is empty nothing is selected or applied, and Current stays at the
                // first registered entry.
                if (tamp != null)
                {
                    REXLayoutItem RSI = (REXLayoutItem)tamp.Tag;
                    if (RSI != null)
                    {
                        // Example: Options 66 with ConstOptions 0x20000 gives 66 | 131072 =
                        // 131138.
                        REX.SetupControl(RSI.Options | ConstOptions, RSI);
                        CurrentItem = RSI;
                    }
                }
            }
            else
                REX.SetupControl(DefaultOptions);
            toolbox.ResumeLayout();
            // Cleared only after ResumeLayout, so handler calls made up to that point are still
            // ignored.
            Events = false;
        }
        
		/// <summary>
		/// Resolves the entry from the item's Tag, applies it through Select and gives focus back
		/// to the toolbox; a null Tag makes Current null.
		/// </summary>
		public void ToolboxSelect(Autodesk.REX.Controls.CREXToolbox.Toolbox.Item TBI)
		{
			if (DisableEvents)
				return;
			REXLayoutItem RSI = (REXLayoutItem)TBI.Tag;
			Select(RSI);
            TBI.Toolbox.Focus();
		}
		/// <summary>
		/// Counterpart on deselection: hands the leaving entry and its ORed options to
		/// RememberControl.
		/// </summary>
		public void ToolboxDeSelect(Autodesk.REX.Controls.CREXToolbox.Toolbox.Item TBI)
		{
			if (DisableEvents)
				return;
			REXLayoutItem RSI = (REXLayoutItem)TBI.Tag;
			DeSelect(RSI);
		}
        /// <summary>
        /// These overloads forward to the handlers, so they obey DisableEvents as well.
        /// </summary>
        public void Select(Autodesk.REX.Controls.CREXToolbox.Toolbox.Item TBI)
        {
            ToolboxSelect(TBI);
        }
        public void DeSelect(Autodesk.REX.Controls.CREXToolbox.Toolbox.Item TBI)
        {
            ToolboxDeSelect(TBI);
        }
        /// <summary>
        /// Does nothing when Name already matches Current. Otherwise it deselects Current, selects
        /// the entry found by name (Current becomes null if none matches), then selects every
        /// toolbox item with that name, in tabs and at the top level.
        /// </summary>
        public void ToolboxSelectLayout(string Name)
		{
			var toolbox = REX.GetToolbox();
			if (toolbox == null)
				return;
			
			if (Current == null || Current.Name != Name)
			{
				// Current is a REXLayoutItem, so the entry overloads run here rather than the
				// toolbox-item ones, and DisableEvents is not checked.
				DeSelect(Current);
				Select(GetItem(Name));
				foreach (Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab tab in toolbox.Categories)
				{
					foreach (Autodesk.REX.Controls.CREXToolbox.Toolbox.Item ti in tab.Items)
					{
						if (ti.Name == Name)
							ti.Select();
					}
				}
				foreach (Autodesk.REX.Controls.CREXToolbox.Toolbox.Item ti in toolbox.Items)
				{
					if (ti.Name == Name)
						ti.Select();
				}
			}
		}
		/// <summary>
		/// Removes every toolbox item with this name, in all tabs and at the top level; the tabs
		/// themselves stay.
		/// </summary>
		public void ToolboxRemoveLayout(string Name)
		{
            var toolbox = REX.GetToolbox();
            if (toolbox == null)
                return;
			// Items are walked backwards by index so that matching ones can be removed in place.
			foreach (Autodesk.REX.Controls.CREXToolbox.Toolbox.Tab tab in toolbox.Categories)
			{
				for (int j = tab.Items.Count - 1; j >= 0; j--)
				{
					if (tab.Items[j].Name == Name)
						tab.Items.Remove(tab.Items[j]);
				}
			}
			for (int j = toolbox.Items.Count - 1; j >= 0; j--)
			{
				if (toolbox.Items[j].Name == Name)
					toolbox.Items.Remove(toolbox.Items[j]);
			}
		}
    	
		/// <summary>
		/// A hidden toolbox is not rebuilt.
		/// </summary>
		public void Update()
		{
			Autodesk.REX.Controls.CREXToolbox.Toolbox toolbox = REX.GetToolbox();
			if (toolbox != null)
				if (toolbox.Visible)
					ToolboxUpdate();
		}

		/// <summary>
		/// A visible toolbox is built here and then again by Update; a hidden one only here.
		/// </summary>
		public void Setup()
		{
			Autodesk.REX.Controls.CREXToolbox.Toolbox toolbox = REX.GetToolbox();
			if (toolbox != null)
				ToolboxSetup();
			Update();
		}
		/// <summary>
		/// Matching in the toolbox uses item names, which ToolboxSetup copies from entry names.
		/// </summary>
		public void SelectLayout(string Name)
		{
			Autodesk.REX.Controls.CREXToolbox.Toolbox toolbox = REX.GetToolbox();
			if (toolbox != null)
				ToolboxSelectLayout(Name);
		}
		/// <summary>
		/// Only the first entry with this name leaves the list, but every toolbox item with it is
		/// removed; Current is not reset.
		/// </summary>
		public void RemoveLayout(string Name)
		{
			for (int i = 0; i < Count; i++)
				if (Items[i].Name == Name)
				{
					Items.RemoveAt(i);
					break;
				}
			Autodesk.REX.Controls.CREXToolbox.Toolbox toolbox = REX.GetToolbox();
			if (toolbox != null)
				ToolboxRemoveLayout(Name);
		}
		
		/// <summary>
		/// With a null entry nothing is applied, yet Current still becomes null.
		/// </summary>
		public void Select(REXLayoutItem LI)
		{
			if (LI != null)
				REX.SetupControl(LI.Options | ConstOptions, LI);
			CurrentItem = LI;
		}
		/// <summary>
		/// Current is not changed here; the caller selects the next entry.
		/// </summary>
		public void DeSelect(REXLayoutItem LI)
		{
			if (LI != null)
				REX.RememberControl(LI.Options | ConstOptions, LI);
		}
		
		public int Count { get { return Items.Count; } }
		public REXLayoutItem Current { get { return CurrentItem; } }
		public bool DisableEvents { get { return Events; } }
		
		/// <summary>
		/// Linear search by exact name, groups included; the first match wins, and null means no
		/// match.
		/// </summary>
		public REXLayoutItem GetItem(string Name)
		{
			for (int i = 0; i < Count; i++)
				if (Items[i].Name == Name)
					return Items[i];
			return null;
		}
	}
}
