using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXToolbox;
using REX.Common;

namespace REX.DReinfPile.Resources.Dialogs
{
    /// <summary>
    /// Main control of the extension: the menu and tool strips, the page list (toolbox) on the
    /// left, the page area on the right (tabs with the dialog, view and note containers) and the
    /// status strip, each under the name the framework's user interface looks it up by. The menu
    /// items open, save and run through the extension.
    /// </summary>
    public class MainControl : REXExtensionMainControl
    {
        private readonly Container components = new Container();

        public MainControl(REXExtension extension)
            : base(extension)
        {
            InitializeComponent();
        }

        public override IContainer Components
        {
            get { return components; }
        }

        private void Open_Click(object sender, EventArgs e)
        {
            ThisExtension.System.LoadFromFile(true);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            ThisExtension.System.SaveToFile(false, true);
        }

        private void SaveAs_Click(object sender, EventArgs e)
        {
            ThisExtension.System.SaveToFile(true);
        }

        private void Calculate_Click(object sender, EventArgs e)
        {
            REXCommand command = new REXCommand(REXCommandType.CommandRun);
            ThisExtension.Command(ref command);
        }

        private void Close_Click(object sender, EventArgs e)
        {
            REXCommand command = new REXCommand(REXCommandType.Close);
            ThisExtension.Command(ref command);
        }

        private void Help_Click(object sender, EventArgs e)
        {
            REXCommand command = new REXCommand(REXCommandType.ShowHelp);
            ThisExtension.Command(ref command);
        }

        private void About_Click(object sender, EventArgs e)
        {
            REXCommand command = new REXCommand(REXCommandType.ShowAbout);
            ThisExtension.Command(ref command);
        }

        private static ToolStripMenuItem Item(string name, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Name = name;
            if (click != null)
            {
                item.Click += click;
            }
            return item;
        }

        private static ToolStripButton Button(string name, string text, EventHandler click, Image image)
        {
            ToolStripButton button = new ToolStripButton(text, image);
            button.Name = name;
            button.Click += click;
            return button;
        }

        private static ToolStripSeparator Separator(string name)
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            separator.Name = name;
            return separator;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ImageList large = new ImageList(components);
            large.Tag = REXUI.NameListImageListLarge;
            large.ImageSize = new Size(32, 32);
            ImageList small = new ImageList(components);
            small.Tag = REXUI.NameListImageListSmall;
            // One image per page, in the order of the pages' image indices (L1 to L5), then the zones.
            foreach (Image image in new Image[] { Properties.Resources.ListGeomBitmap(), Properties.Resources.ListBarsBitmap(), Properties.Resources.ListStirrsBitmap(), Properties.Resources.ListAddBitmap(), Properties.Resources.ListUserReinforcementBitmap(), Properties.Resources.ListZoneBitmap() })
            {
                large.Images.Add(image);
                small.Images.Add(image);
            }

            MenuStrip menu = new MenuStrip();
            menu.Name = REXUI.NameMenu;
            ToolStripMenuItem file = Item("MenuItemFile", "File", null);
            file.DropDownItems.AddRange(new ToolStripItem[] {
                Item("MenuItemOpen", "Open...", Open_Click),
                Item("MenuItemSave", "Save", Save_Click),
                Item("MenuItemSaveAs", "Save as...", SaveAs_Click),
                Separator("ToolStripSeparatorAPrint"),
                Item("MenuItemClose", "Close", Close_Click) });
            ToolStripMenuItem calculations = Item("MenuItemCalculations", "Calculations", Calculate_Click);
            ToolStripMenuItem help = Item("MenuItemHelp", "Help", null);
            help.DropDownItems.AddRange(new ToolStripItem[] {
                Item("MenuItemHelpContents", "Help", Help_Click),
                Item("MenuItemAbout", "About", About_Click) });
            menu.Items.AddRange(new ToolStripItem[] { file, calculations, help });

            ToolStrip toolMenu = new ToolStrip();
            toolMenu.Name = REXUI.NameToolMenu;
            ToolStripDropDownButton fileMenu = new ToolStripDropDownButton("File");
            fileMenu.Name = "ToolStripButtonFile";
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
                Item("ToolStripMenuItemOpen", "Open...", Open_Click),
                Item("ToolStripMenuItemSave", "Save", Save_Click),
                Item("ToolStripMenuItemSaveAs", "Save as...", SaveAs_Click),
                Separator("ToolStripSeparatorBPrint"),
                Item("ToolStripMenuItemPrint", "Print", null),
                Separator("ToolStripSeparatorAPrint"),
                Item("ToolStripMenuItemClose", "Close", Close_Click) });
            toolMenu.Items.Add(fileMenu);

            ToolStrip toolBar = new ToolStrip();
            toolBar.Name = REXUI.NameToolBar;
            toolBar.Items.AddRange(new ToolStripItem[] {
                Button("ToolStripButtonOpen", "Open", Open_Click, Properties.Resources.ToolbarOpenBitmap()),
                Button("ToolStripButtonSave", "Save", Save_Click, Properties.Resources.ToolbarSaveBitmap()) });

            ToolStrip toolBarInner = new ToolStrip();
            toolBarInner.Name = REXUI.NameToolBarInner;

            StatusStrip status = new StatusStrip();
            status.Name = REXUI.NameStatus;
            ToolStripStatusLabel header = new ToolStripStatusLabel();
            header.Name = REXUI.NameStatusHeaderLabel;
            ToolStripProgressBar progress = new ToolStripProgressBar();
            progress.Name = REXUI.NameStatusProgress;
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            label.Name = REXUI.NameStatusLabel;
            status.Items.AddRange(new ToolStripItem[] { header, progress, label });

            HostToolbox toolbox = new HostToolbox();
            toolbox.Name = REXUI.NameToolbox;
            toolbox.Dock = DockStyle.Fill;
            toolbox.SelectItem += Toolbox_SelectItem;
            ListView list = new ListView();
            list.Name = REXUI.NameList;
            list.Visible = false;

            TabControl tabs = new TabControl();
            tabs.Name = REXUI.NameTabControl;
            tabs.Dock = DockStyle.Fill;
            TabPage tabDialog = new TabPage("Dialog");
            tabDialog.Name = REXUI.NameTabDialog;
            TabPage tabView = new TabPage("View");
            tabView.Name = REXUI.NameTabView;
            TabPage tabNote = new TabPage("Note");
            tabNote.Name = REXUI.NameTabNote;
            tabs.TabPages.AddRange(new TabPage[] { tabDialog, tabView, tabNote });

            Panel dialog = new Panel();
            dialog.Name = REXUI.NameDialog;
            dialog.Dock = DockStyle.Fill;
            Panel view = new Panel();
            view.Name = REXUI.NameView;
            view.Dock = DockStyle.Fill;
            Panel note = new Panel();
            note.Name = REXUI.NameNote;
            note.Dock = DockStyle.Fill;

            ToolStripContainer inner = new ToolStripContainer();
            inner.Name = REXUI.NameRightContainer;
            inner.Dock = DockStyle.Fill;
            inner.TopToolStripPanel.Controls.Add(toolBarInner);
            inner.ContentPanel.Controls.Add(tabs);
            inner.ContentPanel.Controls.Add(view);
            inner.ContentPanel.Controls.Add(note);

            SplitContainer hSplit = new SplitContainer();
            hSplit.Name = REXUI.NameHSplit;
            hSplit.Orientation = Orientation.Horizontal;
            hSplit.Dock = DockStyle.Fill;
            hSplit.FixedPanel = FixedPanel.Panel2;
            hSplit.Panel1.Controls.Add(inner);
            hSplit.Panel2.Controls.Add(dialog);

            SplitContainer vSplit = new SplitContainer();
            vSplit.Name = REXUI.NameVSplit;
            vSplit.Size = new Size(1000, 454);
            vSplit.FixedPanel = FixedPanel.Panel1;
            vSplit.SplitterDistance = 180;
            vSplit.Dock = DockStyle.Fill;
            vSplit.Panel1.Controls.Add(toolbox);
            vSplit.Panel1.Controls.Add(list);
            vSplit.Panel2.Controls.Add(hSplit);

            ToolStripContainer outer = new ToolStripContainer();
            outer.Name = "ToolStripContainerOuter";
            outer.Dock = DockStyle.Fill;
            outer.ContentPanel.Controls.Add(vSplit);
            outer.TopToolStripPanel.Controls.Add(menu);
            outer.TopToolStripPanel.Controls.Add(toolBar);
            outer.TopToolStripPanel.Controls.Add(toolMenu);
            outer.BottomToolStripPanel.Controls.Add(status);

            Controls.Add(outer);
            Name = "MainControl";
            Size = new Size(1000, 480);
            ResumeLayout(false);
        }
    }
}
