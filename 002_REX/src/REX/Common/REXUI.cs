/*
 * Arranges the panes, tab pages, splitters, menus and tool strips of a host window from a bit mask
 * of SetupOptions, and places a layout item's dialog and view controls into fixed named panels.
 * MainForm and MainControl must be set first, because every lookup is a recursive name search
 * under one of them. SetupControl is the central path: it finds the named controls and caches them
 * in setupPair, shows or hides each slot, rebuilds the tab control when the tab bits change, then
 * moves the dialog, view and note panels into tab pages, the bottom splitter panel or the tool
 * strip container. State carried between calls (forceSetup, lastOptions, lastSetupName, the cached
 * panels and the saved splitter distances) decides how much later calls redo. ApplyHiddenCommands
 * separately hides named menu and tool strip commands and lays the registered tool strips out side
 * by side.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Drawing;
using System.Timers;
using System.Xml.XPath;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Xml.Schema;

namespace REX.Common
{
    public class REXUI
    {
        #region Public members
        /// <summary>
        /// Each member is a separate bit, so options combine with | and SetupControl tests them
        /// with &amp;; for example List | Status | Menu gives 0x61.
        /// </summary>
        [Flags()]
        public enum SetupOptions : int
        {
            None = 0,
            List = 0x00000001,
            TabDialog = 0x00000002,
            TabView = 0x00000004,
            TabNote = 0x00000008,
            DialogBottom = 0x00000010,
            Status = 0x00000020,
            Menu = 0x00000040,
            ToolBar = 0x00000080,
            ToolBarInner = 0x00000100,
            ToolMenu = 0x00000200,
            ActivateControl = 0x00000400,
            FormFixed = 0x00000800,
            VSplitFixed = 0x00001000,
            HSplitFixed = 0x00002000,
            DisableDocking = 0x00004000,
            ToolbarIncrementForm = 0x00008000,
            AutoSizeForm = 0x00010000
        };

        /// <summary>
        /// These names are the Name values that Controls.Find looks for; they are static but not
        /// readonly, so assigning one changes what every later lookup finds.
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
        /// Holds only the tab bits (TabView, TabDialog, TabNote) of the previous SetupControl call,
        /// not the full mask; comparing it with the new tab bits decides whether the tab pages are
        /// rebuilt.
        /// </summary>
        private long lastOptions;
        private Form mainForm;
        private REXExtensionControl mainControl;

        /// <summary>
        /// Found once and then kept, because clearing a tab page detaches a panel from the control
        /// tree, after which a name search from MainControl would no longer find it.
        /// </summary>
        private Panel dialogPanel, viewPanel, notePanel;

        /// <summary>
        /// Stays true until the first SetupControl that gets past the control checks; while true,
        /// visibility, enabling and border style are written even when they already match, and
        /// every tab page is rebuilt.
        /// </summary>
        private bool forceSetup = true;
        /// <summary>
        /// resizeToolbar keeps the toolbar height increase to one time per instance; resizeForm is
        /// set the first time AutoSizeForm is seen.
        /// </summary>
        private bool resizeToolbar, resizeForm;
        /// <summary>
        /// Receives the number of tab options that were set in the last SetupControl call.
        /// </summary>
        private int lastTabCount = -1;
        /// <summary>
        /// Name of the last layout item applied; a repeat call with the same non-empty name returns
        /// at once.
        /// </summary>
        private string lastSetupName = "";
        /// <summary>
        /// Created on the first NavigateBrowser call and reused afterwards.
        /// </summary>
        private REXWebBrowser browser;

        /// <summary>
        /// Constructor
        /// </summary>
        public REXUI()
        {
            dialogPanel = null;
            viewPanel = null;
            notePanel = null;
            // predefine we support extended toolbars
            AddToolStrip(NameToolMenu);
            AddToolStrip(NameToolBar);
        }

        /// <summary>
        /// Searches the whole form, not MainControl, and returns null when MainForm is unset or no
        /// control is named Logo; a control of that name that is not a PictureBox makes the cast
        /// throw.
        /// </summary>
        public PictureBox GetLogo()
        {
            if (mainForm != null)
            {
                Control logo = findControlForm(mainForm, NameLogo);
                if (logo != null)
                {
                    return (PictureBox)logo;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when GetLogo finds no logo.
        /// </summary>
        public void SetLogo(Image LogoImage)
        {
            PictureBox logo = GetLogo();
            if (logo != null)
            {
                logo.Image = LogoImage;
            }
        }

        public Form MainForm
        {
            get { return mainForm; }
            set { this.mainForm = value; }
        }


        public REXExtensionControl MainControl
        {
            get { return mainControl; }
            set { this.mainControl = value; }
        }

        /// <summary>
        /// Linear scan with case-sensitive string equality, so "Save" does not match "save".
        /// </summary>
        public bool FindHiddenCommand(String Name)
        {
            bool found = false;
            foreach (string command in HiddenCommands)
            {
                if (command == Name)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Keeps HiddenCommands free of duplicates.
        /// </summary>
        public void HideCommand(String Name)
        {
            if (!FindHiddenCommand(Name))
            {
                HiddenCommands.Add(Name);
            }
        }

        /// <summary>
        /// Names are appended with no duplicate check; ApplyHiddenCommands positions the strips in
        /// list order.
        /// </summary>
        public void AddToolStrip(string Name)
        {
            ToolStripNames.Add(Name);
        }

        /// <summary>
        /// Stores the selected tab index in the layout item so that a later SetupControl with tab
        /// changes can select that tab again; when the tab control is missing or hidden, the item
        /// is left unchanged.
        /// </summary>
        public void RememberControl(long Options, REXLayoutItem LayoutItem)
        {
            TabControl tabControler = (TabControl)findControl(NameTabControl);
            if (tabControler == null)
            {
                return;
            }
            // remember only visible tab
            if (tabControler.Visible == true)
            {
                LayoutItem.ActiveTabPage = tabControler.SelectedIndex;
            }
        }
        #endregion

        #region Implementation

        #region Hide commands
        /// <summary>
        /// Hides an item whose name is in HiddenCommands; otherwise, for a menu item, recurses into
        /// its drop-down items, so submenus at any depth are checked and a hidden parent hides its
        /// whole branch.
        /// </summary>
        private void setupCommand(ToolStripItem c)
        {
            if (FindHiddenCommand(c.Name))
            {
                c.Visible = false;
            }
            else
            {
                ToolStripMenuItem item = c as ToolStripMenuItem;
                if (item != null)
                {
                    if (FindHiddenCommand(c.Name))
                    {
                        c.Visible = false;
                    }
                    else
                    {
                        if ((item.DropDownItems != null) && (item.DropDownItems.Count > 0))
                        {
                            foreach (ToolStripItem dObject in item.DropDownItems)
                            {
                                setupCommand(dObject);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// HiddenCommands holds command names to hide; ToolStripNames holds strip names in the
        /// left-to-right order used for placement.
        /// </summary>
        internal List<string> HiddenCommands = new List<string>();
        internal List<string> ToolStripNames = new List<string>();

        /// <summary>
        /// Walks the menu recursively, but the three tool strips only one level deep into drop-down
        /// buttons; the menu and all three strips must exist, since each is used without a null
        /// check. The strip layout after the hiding step runs even when no commands are hidden.
        /// </summary>
        internal void ApplyHiddenCommands()
        {
            if (HiddenCommands.Count > 0)
            {
                MenuStrip menu = GetMenuStrip();
                foreach (ToolStripItem tObject in menu.Items)
                {
                    setupCommand(tObject);
                }
                // Index 0 selects the tool menu, 1 the tool bar and 2 the inner tool bar.
                for (int i = 0; i < 3; i++)
                {
                    ToolStrip tStrip = null;
                    if (i == 0)
                        tStrip = GetToolMenu();
                    if (i == 1)
                        tStrip = GetToolBar();
                    if (i == 2)
                        tStrip = GetToolBarInner();

                    foreach (ToolStripItem tObject in tStrip.Items)
                    {
                        if (FindHiddenCommand(tObject.Name))
                        {
                            tObject.Visible = false;
                        }
                        // check if get ToolStripDropDownButton
                        else if (tObject.GetType().Name == "ToolStripDropDownButton")
                        {
                            ToolStripDropDownButton castObject = (ToolStripDropDownButton)tObject;
                            // drow all droup items and hide if in list
                            foreach (ToolStripItem cObject in castObject.DropDownItems)
                            {
                                if (FindHiddenCommand(cObject.Name))
                                {
                                    cObject.Visible = false;
                                }
                            }
                        }
                    }
                }
            }
            // calculate the end of menu and position next menu
            // dynamically move availabe menu
            int pos = 0;
            // Places each strip that is found on row 0 after the previous one, with one extra
            // pixel; for example, widths 120 and 200 give x = 0 and x = 121. Names with no
            // matching control are skipped and take no space.
            for (int i = 0; i < ToolStripNames.Count; i++)
            {
                ToolStrip item = (ToolStrip)findControl(ToolStripNames[i]);
                if (item != null)
                {
                    item.Location = new Point(pos, 0);
                    pos += item.Width + 1; // add 1 on the end for "grip"
                }
            }
        }
        #endregion

        /// <summary>
        /// One slot per option that SetupControl handles. Because this is a struct, updates are
        /// written through setupPair[i] directly; a copy in a local variable would lose them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct SetupSlot
        {
            public string ControlName;
            public long OptionValue;
            /// <summary>
            /// Set from the first lookup and then used instead of the fresh lookup, because a tab
            /// page removed from the tab control can no longer be found by name.
            /// </summary>
            public object CachedControl;
            /// <summary>
            /// Zero means nothing is saved; otherwise it is the splitter distance from before the
            /// pane was collapsed.
            /// </summary>
            public long SavedSplitterDistance;

            public SetupSlot(SetupOptions id, String control)
            {
                this.ControlName = control;
                this.OptionValue = (long)id;
                this.CachedControl = null;
                this.SavedSplitterDistance = 0;
            }
        };

        /// <summary>
        /// The order matters: the tab slots run as TabView, TabDialog, TabNote. Starting from an
        /// empty tab control with all three set, View is added, then Dialog is inserted at 0, then
        /// Note is appended, giving Dialog, View, Note.
        /// </summary>
        private SetupSlot[] setupPair = new SetupSlot[]
        {
            new SetupSlot( SetupOptions.TabView, NameTabView ), 
            new SetupSlot( SetupOptions.TabDialog, NameTabDialog ), 
            new SetupSlot( SetupOptions.TabNote, NameTabNote ),
            new SetupSlot( SetupOptions.DialogBottom, NameDialog ), 
            new SetupSlot( SetupOptions.Status, NameStatus ),
            new SetupSlot( SetupOptions.ToolBar, NameToolBar ), 
            new SetupSlot( SetupOptions.ToolBarInner, NameToolBarInner ), 
            new SetupSlot( SetupOptions.Menu, NameMenu ), 
            new SetupSlot( SetupOptions.ToolMenu, NameToolMenu ),
            new SetupSlot( SetupOptions.List, NameList )
        };

        /// <summary>
        /// With no layout item, only visibility changes are applied, and the dialog and view panels
        /// are emptied.
        /// </summary>
        public void SetupControl(long Options)
        {
            SetupControl(Options, null);
        }

        /// <summary>
        /// Visibility is settled first, slot by slot in setupPair order. The layout item's controls
        /// are then placed, followed by the panels, the window chrome and the command enabling, and
        /// the state for the next call is recorded last.
        /// </summary>
        public void SetupControl(long Options, REXLayoutItem LayoutItem)
        {
            // -1 means leave the layout alone; as a mask it would have every bit set and turn on
            // every option.
            if (Options == -1) return;
            // A repeat call for the same named layout item returns before anything, even when
            // Options differ.
            if (LayoutItem != null && lastSetupName == LayoutItem.Name && lastSetupName != "") return;
            // get base controls
            TabControl tabControler = (TabControl)findControl(NameTabControl);
            SplitContainer HSplit = (SplitContainer)findControl(NameHSplit);
            SplitContainer VSplit = (SplitContainer)findControl(NameVSplit);
            ToolStripContainer rightObject = (ToolStripContainer)findControl(NameRightContainer);
            Autodesk.REX.Controls.CREXToolbox.HostToolbox sharedToolbox = GetToolbox();
            if (dialogPanel == null)
                dialogPanel = (Panel)findControl(NameDialog);
            if (viewPanel == null)
                viewPanel = (Panel)findControl(NameView);
            if (notePanel == null)
                notePanel = (Panel)findControl(NameNote);
            Panel dialog = dialogPanel;
            Panel view = viewPanel;
            Panel note = notePanel;

            // When any core control is missing, nothing changes and forceSetup stays true, so the
            // next complete call still does a full setup.
            if (tabControler == null || HSplit == null || VSplit == null || dialog == null || view == null || note == null || rightObject == null)
            {
                return;
            }
            Control rootTabPage = rightObject.ContentPanel;
            bool changeTabInfo = false;
            // The first pass only counts the tab bits; for example, TabDialog | TabView gives
            // distinctCount 2 and distinctOptions 0x6.
            int distinctCount = 0;
            long distinctOptions = 0;
            for (int i = 0; i < setupPair.GetLength(0); i++)
            {
                bool visible = ((Options & setupPair[i].OptionValue) != 0);
                if ((setupPair[i].OptionValue == (long)SetupOptions.TabView) ||
                    (setupPair[i].OptionValue == (long)SetupOptions.TabDialog) ||
                    (setupPair[i].OptionValue == (long)SetupOptions.TabNote))
                {
                    if (visible)
                    {
                        distinctCount++;
                        distinctOptions |= setupPair[i].OptionValue;
                    }
                }
            }
            for (int i = 0; i < setupPair.GetLength(0); i++)
            {
                bool visible = ((Options & setupPair[i].OptionValue) != 0);
                Control oControl = findControl(setupPair[i].ControlName);
                if (setupPair[i].CachedControl == null)
                {
                    setupPair[i].CachedControl = oControl;
                }
                else
                {
                    // Once cached, the stored control is used even though findControl is still
                    // called above.
                    oControl = (Control)setupPair[i].CachedControl;
                }
                if ((setupPair[i].OptionValue == (long)SetupOptions.TabView) ||
                    (setupPair[i].OptionValue == (long)SetupOptions.TabDialog) ||
                    (setupPair[i].OptionValue == (long)SetupOptions.TabNote))
                {
                    // Tab pages are rebuilt when more than one tab is wanted, on a forced setup,
                    // or when the tab bits changed. Otherwise the slot falls through to the plain
                    // visibility branch below and only the page's Visible is set.
                    if (distinctCount > 1 || forceSetup || lastOptions != distinctOptions)
                    {
                        if (oControl == null)
                            continue;
                        TabPage page = (TabPage)oControl;
                        // After the first setup, a page that is already present and still wanted
                        // is left alone, so its contents stay in place.
                        if (forceSetup == false && tabControler.TabPages.Contains(page) && visible == true)
                        {
                            continue;
                        }
                        // clear current controls from object
                        changeTabInfo = true;
                        // Detaches whatever panel was placed on the page; the panel placement
                        // later in this method puts it back.
                        page.Controls.Clear();
                        // hide or move page to right position
                        if (visible == true)
                        {
                            // Each page goes to its usual position only when enough pages exist to
                            // its left; otherwise it is appended.
                            int inserIndex = -1;
                            if (setupPair[i].OptionValue == (long)SetupOptions.TabDialog && tabControler.TabPages.Count > 0)
                            {
                                inserIndex = 0;
                            }
                            if (setupPair[i].OptionValue == (long)SetupOptions.TabView && tabControler.TabPages.Count > 1)
                            {
                                inserIndex = 1;
                            }
                            if (setupPair[i].OptionValue == (long)SetupOptions.TabNote && tabControler.TabPages.Count > 2)
                            {
                                inserIndex = 2;
                            }
                            // On a forced setup, a page already present keeps its position.
                            if (tabControler.TabPages.Contains(page))
                                continue;
                            if (inserIndex >= 0)
                            {
                                tabControler.TabPages.Insert(inserIndex, page);
                            }
                            else
                            {
                                tabControler.TabPages.Add(page);
                            }
                        }
                        else
                        {
                            tabControler.TabPages.Remove(page);
                        }
                        // Tab slots skip the splitter and visibility branches below.
                        continue;
                    }
                }
                // DialogBottom is hidden by moving the HSplit splitter to the full height, leaving
                // Panel2 no room. The minimum sizes are zeroed first, because a distance that
                // violates them is rejected. The old distance is saved only when nothing is saved
                // yet.
                if (setupPair[i].OptionValue == (long)SetupOptions.DialogBottom)
                {
                    if (visible == false)
                    {
                        if (setupPair[i].SavedSplitterDistance == 0)
                        {
                            setupPair[i].SavedSplitterDistance = HSplit.SplitterDistance;
                        }
                        if (HSplit.IsSplitterFixed == false)
                        {
                            HSplit.Panel1MinSize = 0;
                            HSplit.Panel2MinSize = 0;
                            HSplit.SplitterDistance = HSplit.Height;
                            HSplit.IsSplitterFixed = true;
                        }
                    }
                    else
                    {
                        // Restores only a pane that this code collapsed and saved; the minimum
                        // sizes stay at zero.
                        if (visible == true && setupPair[i].SavedSplitterDistance != 0)
                        {
                            if (HSplit.IsSplitterFixed == true)
                            {
                                HSplit.SplitterDistance = (int)setupPair[i].SavedSplitterDistance;
                                HSplit.IsSplitterFixed = false;
                            }
                        }
                    }
                }
                else if (setupPair[i].OptionValue == (long)SetupOptions.List)
                {
                    if (visible == false)
                    {
                        if (setupPair[i].SavedSplitterDistance == 0)
                        {
                            setupPair[i].SavedSplitterDistance = VSplit.SplitterDistance;
                        }
                        if (VSplit.IsSplitterFixed == false)
                        {
                            VSplit.Panel1MinSize = 0;
                            VSplit.Panel2MinSize = 0;
                            VSplit.SplitterDistance = 1;
                            VSplit.IsSplitterFixed = true;
                        }
                    }
                    else
                    {
                        if (visible == true && setupPair[i].SavedSplitterDistance != 0)
                        {
                            if (VSplit.IsSplitterFixed == true)
                            {
                                VSplit.SplitterDistance = (int)setupPair[i].SavedSplitterDistance;
                                VSplit.IsSplitterFixed = false;
                            }
                        }
                    }
                    if (sharedToolbox != null)
                    {
                        if (sharedToolbox.Visible != visible || forceSetup == true)
                        {
                            sharedToolbox.Visible = visible;
                        }
                    }
                }
                else if (oControl != null)
                {
                    if (oControl.Visible != visible || forceSetup == true)
                    {
                        oControl.Visible = visible;
                    }
                }
            }
            // The tab control is shown only with two or more pages. With fewer it is hidden and
            // emptied, so a lone TabDialog page is removed and the dialog panel falls back to the
            // container's content panel below.
            if (changeTabInfo)
            {
                if (tabControler.TabPages.Count < 2)
                {
                    tabControler.Visible = false;
                    tabControler.TabPages.Clear();
                }
                else
                {
                    tabControler.Visible = true;
                    tabControler.Dock = DockStyle.Fill;
                    tabControler.Update();
                }
            }
            // The layout's dialog replaces the panel's contents. With DialogBottom, the splitter
            // is set so Panel2 gets the default dialog height; for example, a height of 600 and a
            // dialog height of 150 give a distance of 450.
            if (LayoutItem != null && LayoutItem.Dialog != null)
            {
                insertControlItem(dialog, LayoutItem.Dialog, true);
                if ((Options & (long)SetupOptions.DialogBottom) != 0)
                {
                    if (HSplit.SplitterDistance != HSplit.Height - LayoutItem.DefaultDialogSize.Height)
                    {
                        HSplit.SplitterDistance = HSplit.Height - LayoutItem.DefaultDialogSize.Height;
                    }
                }
            }
            else
            {
                // Without a layout dialog, the panel is emptied so no earlier item's dialog stays
                // visible.
                if (dialog.Controls.Count > 0) dialog.Controls.Clear();
            }
            if (LayoutItem != null && LayoutItem.View != null)
            {
                insertControlItem(view, LayoutItem.View, true);
            }
            else
            {
                if (view.Controls.Count > 0) view.Controls.Clear();
            }
            // These flags only fix a splitter; unfixing happens only through the DialogBottom and
            // List restores above.
            if ((Options & (int)SetupOptions.HSplitFixed) != 0 && HSplit.IsSplitterFixed != true)
            {
                HSplit.IsSplitterFixed = true;
            }
            if ((Options & (int)SetupOptions.VSplitFixed) != 0 && VSplit.IsSplitterFixed != true)
            {
                VSplit.IsSplitterFixed = true;
            }
            // MainForm must be set here; it is used without a null check.
            if ((Options & (int)SetupOptions.FormFixed) != 0)
            {
                if (mainForm.FormBorderStyle != FormBorderStyle.FixedDialog || forceSetup == true)
                {
                    mainForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    mainForm.MaximizeBox = false;
                    mainForm.MinimizeBox = false;
                }
            }
            else
            {
                if (mainForm.FormBorderStyle != FormBorderStyle.Sizable || forceSetup == true)
                {
                    mainForm.FormBorderStyle = FormBorderStyle.Sizable;
                    mainForm.MaximizeBox = true;
                    mainForm.MinimizeBox = true;
                }
            }
            // The dialog panel goes to its tab page if that page is in the tab control, else to
            // the container's content panel. Without TabDialog it goes to the bottom of HSplit, or
            // is hidden. TabDialog wins over DialogBottom.
            if ((Options & (long)SetupOptions.TabDialog) != 0)
            {
                TabPage page = (TabPage)findControl(tabControler, NameTabDialog);
                if (page != null)
                {
                    insertControlItem(page, dialog);
                }
                else
                {
                    insertControlItem(rootTabPage, dialog);
                }
            }
            else if ((Options & (int)SetupOptions.DialogBottom) != 0)
            {
                insertControlItem(HSplit.Panel2, dialog);
            }
            else
            {
                dialog.Visible = false;
            }

            if ((Options & (int)SetupOptions.TabView) != 0)
            {
                TabPage page = (TabPage)findControl(tabControler, NameTabView);
                if (page != null)
                {
                    insertControlItem(page, view);
                }
                else
                {
                    insertControlItem(rootTabPage, view);
                }
            }
            else
            {
                view.Visible = false;
            }
            if ((Options & (int)SetupOptions.TabNote) != 0)
            {
                TabPage page = (TabPage)findControl(tabControler, NameTabNote);
                if (page != null)
                {
                    insertControlItem(page, note);
                }
                else
                {
                    insertControlItem(rootTabPage, note);
                }
            }
            else
            {
                note.Visible = false;
            }
            // focus first tab
            if (LayoutItem != null && tabControler.Visible == true)
            {
                if (changeTabInfo == true)
                {
                    tabControler.Refresh();
                    tabControler.SelectTab(LayoutItem.ActiveTabPage);
                    tabControler.SelectedTab.Refresh();
                }
            }
            // remove resize windows on toolbar 
            ToolStripGripStyle lastStyle = (((Options & (int)SetupOptions.DisableDocking) != 0)) ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
            GetToolMenu().GripStyle = lastStyle;
            GetMenuStrip().GripStyle = lastStyle;
            GetToolBar().GripStyle = lastStyle;
            GetToolBarInner().GripStyle = lastStyle;
            // "support room for toolbar" - we need to enlarge form for this
            if (mainForm != null)
            {
                // inc takes the height of the last set flag in the order below, not a sum; for
                // example, a 24-pixel menu and a 25-pixel tool bar add 25.
                if ((((Options & (long)SetupOptions.ToolbarIncrementForm) != 0)) && (!resizeToolbar))
                {
                    int inc = 0;
                    if ((Options & (long)SetupOptions.Menu) != 0)
                        inc = GetMenuStrip().Height;
                    if ((Options & (long)SetupOptions.ToolMenu) != 0)
                        inc = GetToolMenu().Height;
                    if ((Options & (long)SetupOptions.ToolBar) != 0)
                        inc = GetToolBar().Height;
                    if ((Options & (long)SetupOptions.ToolBarInner) != 0)
                        inc = GetToolBarInner().Height;
                    if (inc > 0)
                    {
                        mainForm.Height += inc;
                        resizeToolbar = true;
                    }
                }
                // with menu or tool menu the form's own help and about buttons are not needed
                if ((Options & (long)SetupOptions.ToolMenu) != 0 || (Options & (long)SetupOptions.Menu) != 0)
                {
                    Control formButton = findControlForm(mainForm, "Help");
                    if (formButton != null)
                    {
                        formButton.Visible = false;
                    }
                    formButton = findControlForm(mainForm, "About");
                    if (formButton != null)
                    {
                        formButton.Visible = false;
                    }
                    PictureBox logo = GetLogo();
                    if (logo != null)
                    {
                        logo.Location = new Point(logo.Location.Y, 10);
                    }
                }
                // enlarge form
                if ((Options & (int)SetupOptions.AutoSizeForm) != 0 && resizeForm == false)
                {
                    resizeForm = true;
                }
            }
            // in case we have some command we should limit execution
            if (LayoutItem != null && LayoutItem.DisableCommands != null)
            {
                MenuStrip menu = GetMenuStrip();
                foreach (ToolStripItem tObject in menu.Items)
                {
                    bool enabled = true;
                    foreach (string EachObject in LayoutItem.DisableCommands)
                    {
                        if (EachObject == tObject.Name)
                        {
                            enabled = false;
                            break;
                        }
                    }
                    if (tObject.Enabled != enabled || forceSetup == true)
                    {
                        tObject.Enabled = enabled;
                    }
                }
                for (int i = 0; i < 3; i++)
                {
                    ToolStrip tStrip = null;
                    if (i == 0)
                        tStrip = GetToolMenu();
                    if (i == 1)
                        tStrip = GetToolBar();
                    if (i == 2)
                        tStrip = GetToolBarInner();

                    foreach (ToolStripItem tObject in tStrip.Items)
                    {
                        // new enable all items
                        tObject.Visible = true;
                        bool enabled = true;
                        // new find if we need to disable
                        foreach (string EachObject in LayoutItem.DisableCommands)
                        {
                            if (EachObject == tObject.Name)
                            {
                                enabled = false;
                                break;
                            }
                        }
                        if (tObject.Enabled != enabled || forceSetup == true)
                        {
                            tObject.Enabled = enabled;
                        }
                        // check if get ToolStripDropDownButton
                        if (tObject is ToolStripDropDownButton)
                        {
                            ToolStripDropDownButton castObject = (ToolStripDropDownButton)tObject;
                            // drow all droup items and hide if in list
                            foreach (ToolStripItem cObject in castObject.DropDownItems)
                            {
                                // should used and next cycle if is hide
                                enabled = true;
                                // new find if we need to disable
                                foreach (string EachObject in LayoutItem.DisableCommands)
                                {
                                    if (EachObject == cObject.Name)
                                    {
                                        enabled = false;
                                        break;
                                    }
                                }
                                if (cObject.Enabled != enabled || forceSetup == true)
                                {
                                    cObject.Enabled = enabled;
                                }
                            }

                        }
                    }
                }
            }
            // Recorded only when setup gets past the control checks; lastOptions receives just the
            // tab bits.
            forceSetup = false;

            lastTabCount = distinctCount;
            if (LayoutItem != null)
                lastSetupName = LayoutItem.Name;

            lastOptions = distinctOptions;
        }

        #region other function
        /// <summary>
        /// Looks up the main panel in MainForm, so MainForm must be set; the control is docked to
        /// fill it.
        /// </summary>
        internal void AddToMainPanel(UserControl v)
        {
            Control control = getControlForm();
            if (control != null)
            {
                control.Controls.Add(v);
                v.Dock = DockStyle.Fill;
                v.Update();
            }
        }

        /// <summary>
        /// Cast of the control named Toolbox; null when it is absent.
        /// </summary>
        internal Autodesk.REX.Controls.CREXToolbox.HostToolbox GetToolbox()
        {
            Control obj = findControl(NameToolbox);
            return (Autodesk.REX.Controls.CREXToolbox.HostToolbox)obj;
        }

        /// <summary>
        /// An empty name makes findControl return the panel's first child, which is the control
        /// placed there by SetupControl; the result is null when the panel is empty.
        /// </summary>
        internal Control GetDialogContainer()
        {
            Control obj = findControl(NameDialog);
            return findControl(obj, "");
        }

        internal Control GetNoteContainer()
        {
            Control obj = findControl(NameNote);
            return findControl(obj, "");
        }

        /// <summary>
        /// The note panel's first child must be a WebBrowser, or the cast throws.
        /// </summary>
        internal System.Windows.Forms.WebBrowser GetNoteWebBrowser()
        {
            return (WebBrowser)GetNoteContainer();
        }

        /// <summary>
        /// Reads a property named Components from MainControl by reflection and returns the first
        /// ImageList whose Tag equals TagName. Only the exact ImageList type is matched. Any
        /// exception, including an earlier ImageList with a non-string Tag failing the cast, ends
        /// the search and returns null.
        /// </summary>
        public ImageList GetImageList(string TagName)
        {
            try
            {
                System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)mainControl.GetType().InvokeMember("Components", BindingFlags.GetProperty, null, mainControl, null);
                if (components != null)
                {
                    foreach (System.ComponentModel.IComponent ic in components.Components)
                    {
                        if (ic.GetType() == typeof(ImageList))
                        {
                            ImageList imageList = (ImageList)ic;
                            if ((string)imageList.Tag == TagName)
                            {
                                return imageList;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        internal ImageList GetLargeImageList()
        {
            return GetImageList(NameListImageListLarge);
        }

        internal ImageList GetSmallImageList()
        {
            return GetImageList(NameListImageListSmall);
        }

        internal Control GetViewContainer()
        {
            Panel obj = (Panel)findControl(NameView);
            return findControl(obj, "");
        }

        internal MenuStrip GetMenuStrip()
        {
            return (MenuStrip)findControl(NameMenu);
        }

        internal ToolStrip GetToolMenu()
        {
            return (ToolStrip)findControl(NameToolMenu);
        }

        internal ToolStrip GetToolBar()
        {
            return (ToolStrip)findControl(NameToolBar);
        }

        public ToolStrip GetToolBarInner()
        {
            return (ToolStrip)findControl(NameToolBarInner);
        }

        internal StatusStrip GetStatusStrip()
        {
            return (StatusStrip)findControl(NameStatus);
        }

        /// <summary>
        /// Searches nested items; when no item has the name, indexing [0] throws.
        /// </summary>
        internal ToolStripProgressBar GetStatusProgress()
        {
            StatusStrip status = GetStatusStrip();
            return (ToolStripProgressBar)(status.Items.Find(NameStatusProgress, true)[0]);
        }

        internal ToolStripLabel GetStatusLabel()
        {
            StatusStrip status = GetStatusStrip();
            return (ToolStripLabel)(status.Items.Find(NameStatusLabel, true)[0]);
        }

        internal ToolStripLabel GetStatusHeaderLabel()
        {
            StatusStrip status = GetStatusStrip();
            return (ToolStripLabel)(status.Items.Find(NameStatusHeaderLabel, true)[0]);
        }

        internal Form GetMainForm()
        {
            return mainForm;
        }
        /// <summary>
        /// Sets the address and the target browser again on every call, then starts the shared
        /// REXWebBrowser.
        /// </summary>
        internal void NavigateBrowser(string Information)
        {
            if (browser == null)
            {
                browser = new REXWebBrowser();
            }
            browser.URL = Information;
            browser.WB = GetNoteWebBrowser();
            browser.Start();
        }
        #endregion

        /// <summary>
        /// Static function for find main container (this is used for custom setup method)
        /// </summary>
        /// <returns></returns>
        private Control getControlForm()
        {
            // Recursive search of the whole form; the first match wins.
            Control[] Obj = mainForm.Controls.Find(NameMainPanel, true);
            if (Obj != null && Obj.GetLength(0) > 0)
            {
                return Obj[0];
            }
            return null;
        }

        /// <summary>
        /// Used to find control by name
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private Control findControl(string Name)
        {
            return findControl(mainControl, Name);
        }

        /// <summary>
        /// Used to find control by name
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private Control findControl(Control obj, string Name)
        {
            if (Name != "")
            {
                Control[] Obj = obj.Controls.Find(Name, true);
                if (Obj != null && Obj.GetLength(0) > 0)
                {
                    return Obj[0];
                }
            }
            else if (obj.Controls.Count > 0)
            {
                return obj.Controls[0];
            }
            return null;
        }

        /// <summary>
        /// Used to find control by name
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private Control findControlForm(Form form, string Name)
        {
            if (Name != "")
            {
                Control[] Obj = form.Controls.Find(Name, true);
                if (Obj != null && Obj.GetLength(0) > 0)
                {
                    return Obj[0];
                }
            }
            else if (form.Controls.Count > 0)
            {
                return form.Controls[0];
            }
            return null;
        }

        /// <summary>
        /// Used to setup new user control
        /// </summary>
        private void insertControlItem(Control obj)
        {
            // Places the control into MainControl itself.
            insertControlItem(mainControl, obj);
        }

        /// <summary>
        /// Used to setup new user control
        /// </summary>
        private void insertControlItem(Control containerForControls, Control obj)
        {
            insertControlItem(containerForControls, obj, false);
        }

        /// <summary>
        /// Makes both controls visible and the child fill the container. It is added only if not
        /// already a direct child; adding moves it out of any previous parent. With forcesetup, the
        /// container is cleared first, so it ends up holding only this control.
        /// </summary>
        private void insertControlItem(Control containerForControls, Control obj, bool forcesetup)
        {
            if (!obj.Visible)
            {
                obj.Visible = true;
            }
            if (!containerForControls.Visible)
            {
                containerForControls.Visible = true;
            }
            if (obj.Dock != DockStyle.Fill)
            {
                obj.Dock = DockStyle.Fill;
            }
            if (!containerForControls.Controls.Contains(obj))
            {
                if (forcesetup)
                    containerForControls.Controls.Clear();
                containerForControls.Controls.Add(obj);
            }
        }
        #endregion
    }
}
