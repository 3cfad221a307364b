using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;
using REX.DReinfColumn.Resources.Strings;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// Dialog of the module: the main control in MainPanel and the OK and Cancel buttons.
    /// </summary>
    public class MainForm : REXExtensionForm
    {
        private Panel mainPanel;
        private Panel buttons;
        private Button buttonOK;
        private Button buttonCancel;

        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the caption for the current run.
        /// </summary>
        public void SetLayout()
        {
            ThisExtension.System.SetCaption();
            if (Text == "")
                Text = Texts.ModuleDescription;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            REXCommand command = new REXCommand(REXCommandType.CommandRunAndClose);
            ThisExtension.Command(ref command);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            REXCommand command = new REXCommand(REXCommandType.Close);
            command.CommandObject = false;
            ThisExtension.Command(ref command);
        }

        private void InitializeComponent()
        {
            mainPanel = new Panel { Name = REXUI.NameMainPanel, Dock = DockStyle.Fill };
            buttons = new Panel { Dock = DockStyle.Bottom, Size = new Size(760, 40) };
            buttonOK = new Button { Name = "ButtonApply", Text = "OK", Size = new Size(90, 26), Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            buttonCancel = new Button { Name = "ButtonCancel", Text = "Cancel", Size = new Size(90, 26), Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            buttonOK.Location = new Point(560, 7);
            buttonCancel.Location = new Point(660, 7);
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Click += buttonCancel_Click;
            buttons.Controls.Add(buttonOK);
            buttons.Controls.Add(buttonCancel);
            SuspendLayout();
            Controls.Add(mainPanel);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(760, 600);
            StartPosition = FormStartPosition.CenterParent;
            Name = "MainForm";
            ResumeLayout(false);
        }
    }
}
