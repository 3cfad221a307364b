/*
 * Hosts the extension's main dialog and turns each button and link click into a REXCommand sent
 * through ThisExtension.Command, so the extension handles help, about, closing and clearing data.
 * Apply sets the result to OK and then asks the extension to close the dialog. FormClosing then
 * asks the extension whether its dialog data may be cleared, and keeps the form open if the answer
 * is false. A separate view selection form is created once per instance and shown modally on
 * request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Common;
using REX.Common.Engine.Controls;
using static REX.Common.REXUnits;
using REX.Common.Engine;
using Autodesk.Common.AResourcesControl;
using ViewSelectionDialog;

namespace REX.DReinfSlabCorner.Resources.Dialogs
{
    public class MainForm : REX.Common.REXExtensionForm
    {
        private ViewSelectionForm viewSelectionForm;
        private IContainer components;
        private Button ButtonApply;
        private Button ButtonCancel;
        private Panel Buttons;
        private Button ButtonClose;
        private LinkLabel Help;
        private LinkLabel About;
        private Panel MainPanel;
        private CheckBox chkSetRebarVisible;
        private Button btnSelectViews;

        /// <summary>
        /// Creates no controls and leaves viewSelectionForm null, unlike the extension constructor.
        /// </summary>
        public MainForm()
        {
        }

        public MainForm(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            // Bound to the same extension as this form, and reused for every Select Views click.
            this.viewSelectionForm = new ViewSelectionForm(Ext);
        }

        /// <summary>
        /// DialogResult must be OK before the close command, so FormClosing keeps OK instead of
        /// downgrading it to Cancel.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            REXCommand rexCommand = new REXCommand(REXCommandType.REXCommandCloseDialog);
            this.ThisExtension.Command(ref rexCommand);
        }

        /// <summary>
        /// Wired to ButtonClose, not ButtonCancel; it sends the clear-data command with false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            REXCommand rexCommand = new REXCommand(REXCommandType.REXCommandClearDialogData);
            rexCommand.CommandObject = (object) false;
            this.ThisExtension.Command(ref rexCommand);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A dialog closed any other way than by Apply (which set OK) is cancelled.
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;
            // Passing true here, the bool the extension returns decides the close: true lets it
            // proceed, false sets e.Cancel and keeps the dialog open. The cast throws if a
            // non-bool is returned.
            REXCommand rexCommand = new REXCommand(REXCommandType.REXCommandClearDialogData);
            rexCommand.CommandObject = (object) true;
            if ((bool) this.ThisExtension.Command(ref rexCommand))
            {
                e.Cancel = false;
                return;
            }
            e.Cancel = true;
        }

        private void llHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand rexCommand = new REXCommand(REXCommandType.REXCommandHelp);
            this.ThisExtension.Command(ref rexCommand);
        }

        private void llAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand rexCommand = new REXCommand(REXCommandType.REXCommandAbout);
            this.ThisExtension.Command(ref rexCommand);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        private void btnSelectViews_Click(object sender, EventArgs e)
        {
            this.viewSelectionForm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// ButtonCancel gets no Click handler; its DialogResult and its role as CancelButton close
        /// the form, Escape included, through FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (MainForm));
            this.ButtonApply = new Button();
            this.ButtonCancel = new Button();
            this.Buttons = new Panel();
            this.chkSetRebarVisible = new CheckBox();
            this.About = new LinkLabel();
            this.Help = new LinkLabel();
            this.ButtonClose = new Button();
            this.MainPanel = new Panel();
            this.btnSelectViews = new Button();
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(ButtonApply, "ButtonApply");
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new EventHandler(this.btnApply_Click);
            resources.ApplyResources(ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.Buttons.Controls.Add(this.btnSelectViews);
            this.Buttons.Controls.Add(this.chkSetRebarVisible);
            this.Buttons.Controls.Add(this.About);
            this.Buttons.Controls.Add(this.Help);
            this.Buttons.Controls.Add(this.ButtonClose);
            this.Buttons.Controls.Add(this.ButtonCancel);
            this.Buttons.Controls.Add(this.ButtonApply);
            resources.ApplyResources(Buttons, "Buttons");
            this.Buttons.Name = "Buttons";
            resources.ApplyResources(chkSetRebarVisible, "chkSetRebarVisible");
            this.chkSetRebarVisible.Name = "chkSetRebarVisible";
            this.chkSetRebarVisible.UseVisualStyleBackColor = true;
            resources.ApplyResources(About, "About");
            this.About.Name = "About";
            this.About.TabStop = true;
            this.About.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llAbout_LinkClicked);
            resources.ApplyResources(Help, "Help");
            this.Help.Name = "Help";
            this.Help.TabStop = true;
            this.Help.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llHelp_LinkClicked);
            resources.ApplyResources(ButtonClose, "ButtonClose");
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new EventHandler(this.btnCancel_Click);
            resources.ApplyResources(btnSelectViews, "btnSelectViews");
            this.btnSelectViews.Name = "btnSelectViews";
            this.btnSelectViews.UseVisualStyleBackColor = true;
            this.btnSelectViews.Click += new EventHandler(this.btnSelectViews_Click);
            resources.ApplyResources(MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl) this.ButtonCancel;
            this.Controls.Add((Control) this.MainPanel);
            this.Controls.Add((Control) this.Buttons);
            this.Name = "MainForm";
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
