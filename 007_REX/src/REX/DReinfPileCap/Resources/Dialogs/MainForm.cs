using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;

namespace REX.DReinfPileCap.Resources.Dialogs
{
    /// <summary>
    /// Main dialog of the extension: the framework places the pages in MainPanel; Apply and
    /// Cancel report to the extension through a REXCommand.
    /// </summary>
    public class MainForm : REXExtensionForm
    {
        private Button ButtonApply;

        private Button ButtonCancel;

        private Panel Buttons;

        private Panel MainPanel;

        public MainForm()
        {
        }

        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the caption for the current settings.
        /// </summary>
        public void SetLayout()
        {
            ThisExtension.System.SetCaption();
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            REXCommand command = new REXCommand(REXCommandType.REX_Command_Apply);
            ThisExtension.Command(ref command);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            REXCommand command = new REXCommand(REXCommandType.REX_Command_Close);
            command.CommandObject = false;
            ThisExtension.Command(ref command);
        }

        private void InitializeComponent()
        {
            ButtonApply = new Button();
            ButtonCancel = new Button();
            Buttons = new Panel();
            MainPanel = new Panel();
            Buttons.SuspendLayout();
            SuspendLayout();
            ButtonApply.Name = "ButtonApply";
            ButtonApply.Text = "OK";
            ButtonApply.Size = new Size(75, 23);
            ButtonApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonApply.Location = new Point(444, 8);
            ButtonApply.Click += new EventHandler(ButtonApply_Click);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Text = "Cancel";
            ButtonCancel.Size = new Size(75, 23);
            ButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ButtonCancel.Location = new Point(525, 8);
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
            Buttons.Size = new Size(610, 40);
            Buttons.Controls.Add(ButtonApply);
            Buttons.Controls.Add(ButtonCancel);
            Buttons.Dock = DockStyle.Bottom;
            Buttons.Name = "Buttons";
            MainPanel.Dock = DockStyle.Fill;
            MainPanel.Size = new Size(610, 480);
            MainPanel.Name = "MainPanel";
            AcceptButton = ButtonApply;
            CancelButton = ButtonCancel;
            ClientSize = new Size(610, 520);
            Controls.Add(MainPanel);
            Controls.Add(Buttons);
            Name = "MainForm";
            Buttons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
