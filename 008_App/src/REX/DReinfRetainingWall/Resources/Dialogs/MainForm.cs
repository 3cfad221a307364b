using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;

namespace REX.DReinfRetainingWall.Resources.Dialogs
{
    /// <summary>
    /// Main dialog of the extension: the main control is placed in MainPanel; OK runs the
    /// extension and closes, Cancel closes without running, Help and About go to the framework.
    /// Every button reports to the extension through a REXCommand.
    /// </summary>
    public class MainForm : REXExtensionForm
    {
        private readonly Panel MainPanel = new Panel();
        private readonly Panel Buttons = new Panel();
        private readonly Button ButtonApply = new Button();
        private readonly Button ButtonCancel = new Button();
        private readonly LinkLabel Help = new LinkLabel();
        private readonly LinkLabel About = new LinkLabel();

        public MainForm()
        {
        }

        public MainForm(REXExtension extension)
            : base(extension)
        {
            InitializeComponent();
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            REXCommand command = new REXCommand(REXCommandType.CommandRunAndClose);
            ThisExtension.Command(ref command);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            REXCommand command = new REXCommand(REXCommandType.Close);
            ThisExtension.Command(ref command);
        }

        private void Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand command = new REXCommand(REXCommandType.ShowHelp);
            ThisExtension.Command(ref command);
        }

        private void About_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand command = new REXCommand(REXCommandType.ShowAbout);
            ThisExtension.Command(ref command);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            MainPanel.Name = "MainPanel";
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.Size = new Size(1000, 480);
            Buttons.Name = "Buttons";
            Buttons.Dock = DockStyle.Bottom;
            Buttons.Size = new Size(1000, 40);
            Help.Name = "Help";
            Help.Text = "Help";
            Help.AutoSize = true;
            Help.Location = new Point(12, 13);
            Help.LinkClicked += Help_LinkClicked;
            About.Name = "About";
            About.Text = "About";
            About.AutoSize = true;
            About.Location = new Point(60, 13);
            About.LinkClicked += About_LinkClicked;
            ButtonApply.Name = "ButtonApply";
            ButtonApply.Text = "OK";
            ButtonApply.Size = new Size(90, 25);
            ButtonApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonApply.Location = new Point(1000 - 200, 8);
            ButtonApply.Click += ButtonApply_Click;
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Text = "Cancel";
            ButtonCancel.Size = new Size(90, 25);
            ButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonCancel.Location = new Point(1000 - 100, 8);
            ButtonCancel.Click += ButtonCancel_Click;
            Buttons.Controls.Add(Help);
            Buttons.Controls.Add(About);
            Buttons.Controls.Add(ButtonApply);
            Buttons.Controls.Add(ButtonCancel);
            ClientSize = new Size(1000, 520);
            Controls.Add(MainPanel);
            Controls.Add(Buttons);
            AcceptButton = ButtonApply;
            CancelButton = ButtonCancel;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
