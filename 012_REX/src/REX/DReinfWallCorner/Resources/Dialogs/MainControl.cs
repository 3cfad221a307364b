using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXToolbox;
using REX.Common;

namespace REX.DReinfWallCorner.Resources.Dialogs
{
    /// <summary>
    /// Main control of the dialog: the menu, tool bars and status bar, the list of pages on the
    /// left and, on the right, the containers the framework puts the current page in. The
    /// controls carry the names the framework's layout looks them up by.
    /// </summary>
    public class MainControl : REXExtensionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            MenuStrip menu = new MenuStrip { Name = REXUI.NameMenu, Dock = DockStyle.Top };
            ToolStripMenuItem file = new ToolStripMenuItem("File") { Name = "MenuItemFile" };
            file.DropDownItems.Add(new ToolStripSeparator { Name = "toolStripSeparator7" });
            file.DropDownItems.Add(new ToolStripMenuItem("Print") { Name = "MenuItemPrint" });
            file.DropDownItems.Add(new ToolStripMenuItem("Calculation note") { Name = "MenuItemCalculations" });
            menu.Items.Add(file);
            ToolStrip toolMenu = new ToolStrip { Name = REXUI.NameToolMenu, Dock = DockStyle.None };
            toolMenu.Items.Add(new ToolStripSeparator { Name = "ToolStripSeparatorBPrint" });
            toolMenu.Items.Add(new ToolStripButton("Print") { Name = "ToolStripMenuItemPrint" });
            ToolStrip toolBar = new ToolStrip { Name = REXUI.NameToolBar, Dock = DockStyle.None };
            ToolStrip toolBarInner = new ToolStrip { Name = REXUI.NameToolBarInner };
            StatusStrip status = new StatusStrip { Name = REXUI.NameStatus };
            status.Items.Add(new ToolStripLabel { Name = REXUI.NameStatusHeaderLabel });
            status.Items.Add(new ToolStripProgressBar { Name = REXUI.NameStatusProgress });
            status.Items.Add(new ToolStripLabel { Name = REXUI.NameStatusLabel });

            HostToolbox toolbox = new HostToolbox { Name = REXUI.NameToolbox, Dock = DockStyle.Fill };
            toolbox.SelectItem += Toolbox_SelectItem;

            Panel dialogContainer = new Panel { Name = REXUI.NameDialog, Dock = DockStyle.Fill, AutoScroll = true };
            Panel viewContainer = new Panel { Name = REXUI.NameView, Dock = DockStyle.Fill };
            Panel noteContainer = new Panel { Name = REXUI.NameNote, Dock = DockStyle.Fill };
            TabControl tabControl = new TabControl { Name = REXUI.NameTabControl, Dock = DockStyle.Fill, Visible = false };
            tabControl.TabPages.Add(new TabPage("Dialog") { Name = REXUI.NameTabDialog });
            tabControl.TabPages.Add(new TabPage("View") { Name = REXUI.NameTabView });
            tabControl.TabPages.Add(new TabPage("Note") { Name = REXUI.NameTabNote });

            ToolStripContainer rightContainer = new ToolStripContainer { Name = REXUI.NameRightContainer, Dock = DockStyle.Fill };
            rightContainer.TopToolStripPanel.Controls.Add(toolBarInner);
            rightContainer.ContentPanel.Controls.Add(tabControl);
            rightContainer.ContentPanel.Controls.Add(viewContainer);
            rightContainer.ContentPanel.Controls.Add(noteContainer);

            SplitContainer hSplit = new SplitContainer { Name = REXUI.NameHSplit, Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            hSplit.Panel1.Controls.Add(rightContainer);
            hSplit.Panel2.Controls.Add(dialogContainer);

            SplitContainer vSplit = new SplitContainer { Name = REXUI.NameVSplit, Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            vSplit.Panel1.Controls.Add(toolbox);
            vSplit.Panel2.Controls.Add(hSplit);

            Panel strips = new Panel { Dock = DockStyle.Top, Height = 25 };
            strips.Controls.Add(toolMenu);
            strips.Controls.Add(toolBar);

            SuspendLayout();
            Controls.Add(vSplit);
            Controls.Add(strips);
            Controls.Add(menu);
            Controls.Add(status);
            Name = "MainControl";
            Size = new Size(760, 560);
            vSplit.FixedPanel = FixedPanel.Panel1;
            vSplit.SplitterDistance = 150;
            ResumeLayout(false);
        }
    }
}
