/*
 * A dialog with a checked list of entries and buttons to check all, check none, confirm, cancel or
 * open help. The constructor first takes the slab data from the extension, then builds the
 * controls, sets the icon and fills the list. Check All and Check None set each item's check
 * state. Cancel hides the form instead of disposing it. The OK handler has an empty body. The help
 * link sends a Help command to the extension.
 */
#pragma warning disable 1591

namespace ViewSelectionDialog
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;

    using Autodesk.REX.Common;

    using SlabCornerAddIn;

    internal class ViewSelectionForm : REX.Common.REXExtensionForm
    {
        private REX.DReinfSlabCorner.Data Data;

        private System.ComponentModel.IContainer components = null;

        private Button button_OK;

        private Button button_CheckNone;

        private Button button_CheckAll;

        private CheckedListBox checkedList_Views;

        private Button button_Cancel;

        private LinkLabel Help;

        private List<Autodesk.Revit.Elements.View> _ListViews = new List<Autodesk.Revit.Elements.View>();

        public ViewSelectionForm(REX.Common.REXExtension argExt)
            : base(argExt)
        {
            // A direct cast, so an extension of any other type throws InvalidCastException here.
            ReinfExtension mainExt = (ReinfExtension)this.ThisExtension;

            this.Data = mainExt.GetSlabData();

            // Must run before InitializeViewPanel, because the checked list is created here.
            InitializeComponent();

            this.Icon = ThisExtension.GetIcon();

            InitializeViewPanel();

        }

        private void InitializeViewPanel()
        {
            // Runs i from 1 to 6 and skips 1 and 4, so it adds four entries numbered 2, 3, 5 and
            // 6.
            for (int i = 1; i < 7; i++)
            {
                if (i == 1)
                    continue;
                if (i == 4)
                    continue;

                checkedList_Views.Items.Add("Naroże " + i.ToString());
            }
        }

        private void UncheckAll()
        {
            for (int i = 0; i < checkedList_Views.Items.Count; i++)
            {
                checkedList_Views.SetItemChecked(i, false);
            }
        }

        private void CheckAll()
        {
            for (int i = 0; i < checkedList_Views.Items.Count; i++)
            {
                checkedList_Views.SetItemChecked(i, true);
            }
        }

        private void button_CheckNone_Click(object sender, EventArgs e)
        {
            this.UncheckAll();
        }

        private void button_CheckAll_Click(object sender, EventArgs e)
        {
            this.CheckAll();
        }
        
        private void button_OK_Click(object sender, EventArgs e)
        {
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Hide keeps the form and its check states for the next time it is shown. Because the
            // Cancel button's DialogResult is Cancel, a modal call also ends with that result.
            this.Hide();
        }

        private void Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The command is passed by reference, so the extension can change it.
            REXCommand command = new REXCommand(REXCommandType.Help);
            ThisExtension.Command(ref command);
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Texts, positions and sizes come from the form's resources, and
        /// CheckOnClick lets one click toggle an item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSelectionForm));
            this.button_OK = new Button();
            this.button_CheckNone = new Button();
            this.button_CheckAll = new Button();
            this.checkedList_Views = new CheckedListBox();
            this.button_Cancel = new Button();
            this.Help = new LinkLabel();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_CheckNone
            // 
            resources.ApplyResources(this.button_CheckNone, "button_CheckNone");
            this.button_CheckNone.Name = "button_CheckNone";
            this.button_CheckNone.UseVisualStyleBackColor = true;
            this.button_CheckNone.Click += new EventHandler(this.button_CheckNone_Click);
            // 
            // button_CheckAll
            // 
            resources.ApplyResources(this.button_CheckAll, "button_CheckAll");
            this.button_CheckAll.Name = "button_CheckAll";
            this.button_CheckAll.UseVisualStyleBackColor = true;
            this.button_CheckAll.Click += new EventHandler(this.button_CheckAll_Click);
            // 
            // checkedList_Views
            // 
            resources.ApplyResources(this.checkedList_Views, "checkedList_Views");
            this.checkedList_Views.CheckOnClick = true;
            this.checkedList_Views.FormattingEnabled = true;
            this.checkedList_Views.Name = "checkedList_Views";
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // Help
            // 
            resources.ApplyResources(this.Help, "Help");
            this.Help.Name = "Help";
            this.Help.TabStop = true;
            this.Help.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Help_LinkClicked);
            // 
            // ViewSelectionForm
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.Help);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_CheckNone);
            this.Controls.Add(this.button_CheckAll);
            this.Controls.Add(this.checkedList_Views);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogViewSel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
