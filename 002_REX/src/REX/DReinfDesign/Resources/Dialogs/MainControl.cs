using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXToolbox;
using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Main control of the design link, in the layout the framework looks its parts up by name:
    /// menu, tool bars and status bar (the framework's progress shows there), the list of layouts
    /// on the left and, on the right, the containers of the current layout. The link's own choices
    /// are all on its dialog (MainForm2), whose panel the framework puts this control in: it stays
    /// hidden there, so it lies under none of the dialog's own controls.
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
            menu.Items.Add(new ToolStripMenuItem("File") { Name = "MenuItemFile" });
            ToolStrip toolMenu = new ToolStrip { Name = REXUI.NameToolMenu, Dock = DockStyle.None };
            ToolStrip toolBar = new ToolStrip { Name = REXUI.NameToolBar, Dock = DockStyle.None };
            ToolStrip toolBarInner = new ToolStrip { Name = REXUI.NameToolBarInner };
            StatusStrip status = new StatusStrip { Name = REXUI.NameStatus };
            status.Items.Add(new ToolStripLabel { Name = REXUI.NameStatusHeaderLabel });
            status.Items.Add(new ToolStripProgressBar { Name = REXUI.NameStatusProgress });
            status.Items.Add(new ToolStripLabel { Name = REXUI.NameStatusLabel });
            HostToolbox toolbox = new HostToolbox { Name = REXUI.NameToolbox, Dock = DockStyle.Fill };
            toolbox.SelectItem += Toolbox_SelectItem;
            TabControl tabControl = new TabControl { Name = REXUI.NameTabControl, Dock = DockStyle.Fill, Visible = false };
            tabControl.TabPages.Add(new TabPage("Dialog") { Name = REXUI.NameTabDialog });
            tabControl.TabPages.Add(new TabPage("View") { Name = REXUI.NameTabView });
            tabControl.TabPages.Add(new TabPage("Note") { Name = REXUI.NameTabNote });
            SplitContainer hSplit = new SplitContainer { Name = REXUI.NameHSplit, Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            hSplit.Panel1.Controls.Add(tabControl);
            hSplit.Panel1.Controls.Add(new Panel { Name = REXUI.NameView, Dock = DockStyle.Fill });
            hSplit.Panel1.Controls.Add(new Panel { Name = REXUI.NameNote, Dock = DockStyle.Fill });
            hSplit.Panel2.Controls.Add(new Panel { Name = REXUI.NameDialog, Dock = DockStyle.Fill, AutoScroll = true });
            ToolStripContainer rightContainer = new ToolStripContainer { Name = REXUI.NameRightContainer, Dock = DockStyle.Fill };
            rightContainer.TopToolStripPanel.Controls.Add(toolBarInner);
            rightContainer.ContentPanel.Controls.Add(hSplit);
            SplitContainer vSplit = new SplitContainer { Name = REXUI.NameVSplit, Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            vSplit.Panel1.Controls.Add(toolbox);
            vSplit.Panel2.Controls.Add(rightContainer);
            Panel strips = new Panel { Dock = DockStyle.Top, Height = 25 };
            strips.Controls.Add(toolMenu);
            strips.Controls.Add(toolBar);
            SuspendLayout();
            Controls.Add(vSplit);
            Controls.Add(strips);
            Controls.Add(menu);
            Controls.Add(status);
            Name = "MainControl";
            Size = new Size(420, 440);
            Visible = false;
            vSplit.SplitterDistance = 120;
            ResumeLayout(false);
        }
    }
}
