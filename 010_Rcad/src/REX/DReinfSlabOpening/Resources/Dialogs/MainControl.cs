using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXToolbox;
using REX.Common;

namespace REX.DReinfSlabOpening.Resources.Dialogs
{
    /// <summary>
    /// Main control of the dialog, in the layout the framework looks its parts up by name: menu,
    /// tool bars and status bar, the list of pages on the left and, on the right, the containers
    /// the framework puts the current page in.
    /// </summary>
    public class MainControl : REXExtensionMainControl
    {
        private MenuStrip menu;

        private ToolStrip toolMenu;

        private ToolStrip toolBar;

        private ToolStrip toolBarInner;

        private StatusStrip status;

        private SplitContainer vSplit;

        private SplitContainer hSplit;

        private HostToolbox toolbox;

        private ToolStripContainer rightContainer;

        private TabControl tabControl;

        private Panel dialogContainer;

        private Panel viewContainer;

        private Panel noteContainer;

        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            menu = new MenuStrip { Name = REXUI.NameMenu, Dock = DockStyle.Top };
            ToolStripMenuItem file = new ToolStripMenuItem("File") { Name = "MenuItemFile" };
            file.DropDownItems.Add(new ToolStripMenuItem("Print") { Name = "MenuItemPrint" });
            file.DropDownItems.Add(new ToolStripMenuItem("Calculation note") { Name = "MenuItemCalculations" });
            menu.Items.Add(file);
            toolMenu = new ToolStrip { Name = REXUI.NameToolMenu, Dock = DockStyle.None };
            toolMenu.Items.Add(new ToolStripSeparator { Name = "ToolStripSeparatorBPrint" });
            toolMenu.Items.Add(new ToolStripButton("Print") { Name = "ToolStripMenuItemPrint" });
            toolBar = new ToolStrip { Name = REXUI.NameToolBar, Dock = DockStyle.None };
            toolBar.Items.Add(new ToolStripButton("Calculate") { Name = "ToolStripButtonCalc" });
            toolBar.Items.Add(new ToolStripSeparator { Name = "toolStripSeparator7" });
            toolBarInner = new ToolStrip { Name = REXUI.NameToolBarInner };
            status = new StatusStrip { Name = REXUI.NameStatus };
            status.Items.Add(new ToolStripLabel { Name = REXUI.NameStatusHeaderLabel });
            status.Items.Add(new ToolStripProgressBar { Name = REXUI.NameStatusProgress });
            status.Items.Add(new ToolStripLabel { Name = REXUI.NameStatusLabel });
            toolbox = new HostToolbox { Name = REXUI.NameToolbox, Dock = DockStyle.Fill };
            toolbox.SelectItem += Toolbox_SelectItem;
            dialogContainer = new Panel { Name = REXUI.NameDialog, Dock = DockStyle.Fill, AutoScroll = true };
            viewContainer = new Panel { Name = REXUI.NameView, Dock = DockStyle.Fill };
            noteContainer = new Panel { Name = REXUI.NameNote, Dock = DockStyle.Fill };
            tabControl = new TabControl { Name = REXUI.NameTabControl, Dock = DockStyle.Fill, Visible = false };
            tabControl.TabPages.Add(new TabPage("Dialog") { Name = REXUI.NameTabDialog });
            tabControl.TabPages.Add(new TabPage("View") { Name = REXUI.NameTabView });
            tabControl.TabPages.Add(new TabPage("Note") { Name = REXUI.NameTabNote });
            rightContainer = new ToolStripContainer { Name = REXUI.NameRightContainer, Dock = DockStyle.Fill };
            rightContainer.TopToolStripPanel.Controls.Add(toolBarInner);
            rightContainer.ContentPanel.Controls.Add(tabControl);
            rightContainer.ContentPanel.Controls.Add(viewContainer);
            rightContainer.ContentPanel.Controls.Add(noteContainer);
            hSplit = new SplitContainer { Name = REXUI.NameHSplit, Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            hSplit.Panel1.Controls.Add(rightContainer);
            hSplit.Panel2.Controls.Add(dialogContainer);
            vSplit = new SplitContainer { Name = REXUI.NameVSplit, Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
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
            ResumeLayout(true);
        }
    }
}
