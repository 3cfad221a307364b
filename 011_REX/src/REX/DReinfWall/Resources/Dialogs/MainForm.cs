using Autodesk.REX.Common;
using REX.Common;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace REX.DReinfWall.Resources.Dialogs
{
    /// <summary>
    /// class of UI
    /// </summary>
    public class MainForm : REXExtensionForm
    {
        private IContainer components;
        private Button ButtonApply;
        private Button ButtonCancel;
        private Panel Buttons;
        private Button ButtonClose;
        private LinkLabel Help;
        private LinkLabel About;
        private Panel MainPanel;
        private Button ButtonReview;
        private CheckBox chkSetRebarVisible;

        static MainForm()
        {
        }
        public MainForm()
        {
        }

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="Ext">reference to extension</param>
        public MainForm(REXExtension Ext)
          : base(Ext)
        {
            // Only this constructor builds the controls; the parameterless one leaves every
            // control field null.
            this.InitializeComponent();
        }

        /// <summary>
        /// Set layout and position for the wall for current settings
        /// </summary>
        public void SetLayout()
        {
            // set caption
            this.ThisExtension.System.SetCaption();
            // hide REVIEW button when it is run outside the CAD host
            if (this.ThisExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_Bridge)
            {
                // Under the REX_Bridge product type the review button is hidden; in every other
                // context it keeps its designer visibility.
                this.ButtonReview.Visible = false;
            }
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // The run comes first and the dialog result after it: a result set before the run
            // ends the dialog's modal loop, and the message boxes the run shows close at once.
            REXCommand Cmd = new REXCommand(REXCommandType.REX_Command_Apply);
            this.ThisExtension.Command(ref Cmd);
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            REXCommand Cmd = new REXCommand(REXCommandType.REX_Command_Close);
            // CommandObject false marks a close started by the button rather than by the form
            // closing, which passes true instead.
            Cmd.CommandObject = (object)false;
            this.ThisExtension.Command(ref Cmd);
        }

        private void ButtonReview_Click(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close after OK (the run is done) goes through; Cancel is the default result for
            // any other close, including the title bar close box.
            if (this.DialogResult == DialogResult.OK)
                return;
            this.DialogResult = DialogResult.Cancel;
            REXCommand Cmd1 = new REXCommand(REXCommandType.REX_Command_Close);
            Cmd1.CommandObject = (object)true;
            // The close command with CommandObject true asks the extension whether the form may
            // close; its boolean reply decides e.Cancel, so a false reply keeps the dialog open.
            if ((bool)this.ThisExtension.Command(ref Cmd1))
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void pb_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand Cmd = new REXCommand(REXCommandType.REX_Command_Help);
            this.ThisExtension.Command(ref Cmd);
        }

        private void pb_About_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand Cmd = new REXCommand(REXCommandType.REX_Command_About);
            this.ThisExtension.Command(ref Cmd);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so it is
            // checked before disposal.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.ButtonApply = new Button();
            this.ButtonCancel = new Button();
            this.Buttons = new Panel();
            this.chkSetRebarVisible = new CheckBox();
            this.ButtonReview = new Button();
            this.About = new LinkLabel();
            this.Help = new LinkLabel();
            this.ButtonClose = new Button();
            this.MainPanel = new Panel();
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            // ButtonApply
            resources.ApplyResources(this.ButtonApply, "ButtonApply");
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new EventHandler(this.ButtonApply_Click);
            // ButtonCancel
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // Buttons
            this.Buttons.Controls.Add(this.chkSetRebarVisible);
            this.Buttons.Controls.Add(this.ButtonReview);
            this.Buttons.Controls.Add(this.About);
            this.Buttons.Controls.Add(this.Help);
            this.Buttons.Controls.Add(this.ButtonClose);
            this.Buttons.Controls.Add(this.ButtonCancel);
            this.Buttons.Controls.Add(this.ButtonApply);
            resources.ApplyResources(this.Buttons, "Buttons");
            this.Buttons.Name = "Buttons";
            // chkSetRebarVisible
            resources.ApplyResources(this.chkSetRebarVisible, "chkSetRebarVisible");
            this.chkSetRebarVisible.Name = "chkSetRebarVisible";
            this.chkSetRebarVisible.UseVisualStyleBackColor = true;
            // ButtonReview
            resources.ApplyResources(this.ButtonReview, "ButtonReview");
            this.ButtonReview.Name = "ButtonReview";
            this.ButtonReview.UseVisualStyleBackColor = true;
            this.ButtonReview.Click += new EventHandler(this.ButtonReview_Click);
            // About
            resources.ApplyResources(this.About, "About");
            this.About.Name = "About";
            this.About.TabStop = true;
            this.About.LinkClicked += new LinkLabelLinkClickedEventHandler(this.pb_About_LinkClicked);
            // Help
            resources.ApplyResources(this.Help, "Help");
            this.Help.Name = "Help";
            this.Help.TabStop = true;
            this.Help.LinkClicked += new LinkLabelLinkClickedEventHandler(this.pb_Help_LinkClicked);
            // ButtonClose
            resources.ApplyResources(this.ButtonClose, "ButtonClose");
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new EventHandler(this.ButtonCancel_Click);
            // MainPanel
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            // MainForm
            this.AcceptButton = this.ButtonApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.Buttons);
            this.Name = "MainForm";
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
