/*
 * Drives the main reinforcement dialog. It reads the active reinforced-concrete beam, column or
 * footing from the project behind extension.RobotApp and shows the design code with the available
 * longitudinal and transversal steel names and strengths. It then writes the chosen action, code
 * and steel back into the extension's DesignData settings and the project. LoadFromExtension calls
 * RefreshSteelSelections, which caches the active component, and then RefreshFromModel, which
 * reads that cache, so that order is required. Handlers keep each name list paired with its
 * strength list, and the shared isUpdating flag stops them from setting off one another. SetData
 * copies the choices out, updates the project code and steel, and runs the calculation for design
 * or verification.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using REX.Common;
using RobotOM;
using butl;
using bbm;
using bcl;
using bsf;
using RobotReinforcementExtension;
using REX.DReinfDesign;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Main dialog of the reinforcement design extension
    /// </summary>
    public class MainForm2 : REXExtensionForm
    {
        /// <summary>
        /// Same object as ThisExtension, cast once in the constructor. It gives access to RobotApp,
        /// ComponentObject, RequestedProjectType, ElementIds, IsReinforced and the unit formatting
        /// helpers used throughout.
        /// </summary>
        RobotDesignExtension extension;


        #region Properties

        /// <summary>
        /// Cached component data, filled by GetActiveBeam, GetActiveColumn and GetActiveFoot.
        /// GetBeam, GetColumn and GetFoot return these fields without a lookup, so the matching
        /// GetActive method must have run first.
        /// </summary>
        RCBeam beam;
        RCColumn column;
        RCFoot foot;
        /// <summary>
        /// Created only in LoadFromExtension when RobotApp is set. btnPref_Click tests it for null,
        /// but cboCode_SelectedIndexChanged uses it directly and so expects loading to have
        /// happened.
        /// </summary>
        frmMapping mappingForm;

        /// <summary>
        /// Re-entrancy guard. It is set while code fills or selects combo boxes and radio buttons,
        /// and the code, steel and surface handlers check it so they skip work instead of cascading
        /// into each other.
        /// </summary>
        bool isUpdating;
        /// <summary>
        /// Read once in LoadFromExtension. When true, SetData writes characteristic strengths to
        /// the project. When false, SetData writes steel names, and the combo handlers keep names
        /// and strengths matched for the two PN codes.
        /// </summary>
        bool isRobotVersionSupported;

        #endregion Properties

        #region CTOR

        /// <summary>
        /// Builds no controls and leaves extension null; only the constructor that takes an
        /// extension produces a usable dialog.
        /// </summary>
        public MainForm2()
            : base()
        {
        }

        public MainForm2(REXExtension Ext)
            : base(Ext)
        {
            // The controls must exist before the icon is set and before any method below touches
            // them.
            InitializeComponent();
            Icon = Ext.GetIcon();
            // The cast throws InvalidCastException when Ext is not a RobotDesignExtension; every
            // method below relies on this field being set.
            extension = (RobotDesignExtension)Ext;
        }

        #endregion CTOR

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container released in Dispose; InitializeComponent adds nothing to it, so it
        /// stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer; the base
            // form then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, takes texts, sizes and positions from the resource file through
        /// ApplyResources, and wires the handlers below. The code list is filled from 31 resource
        /// strings and is Sorted, so its indices do not follow resource order and codes are matched
        /// by text. Both ribbed radio buttons are checked before their handlers are attached, so no
        /// handler runs here. FormClosing goes to this class's Close handler and MainPanel.Paint to
        /// mainform_Shown. Enter triggers Apply, and Escape triggers the Cancel button, whose
        /// DialogResult is Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.Buttons = new System.Windows.Forms.Panel();
            this.btnPref = new System.Windows.Forms.Button();
            this.About = new System.Windows.Forms.LinkLabel();
            this.Help = new System.Windows.Forms.LinkLabel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.grpAction = new System.Windows.Forms.GroupBox();
            this.rdoImport = new System.Windows.Forms.RadioButton();
            this.rdoVerification = new System.Windows.Forms.RadioButton();
            this.rdoDesign = new System.Windows.Forms.RadioButton();
            this.txtElement = new System.Windows.Forms.TextBox();
            this.lblElement = new System.Windows.Forms.Label();
            this.grpRegional = new System.Windows.Forms.GroupBox();
            this.cboCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.grpTransversal = new System.Windows.Forms.GroupBox();
            this.lblTranKind = new System.Windows.Forms.Label();
            this.lblTranStrength = new System.Windows.Forms.Label();
            this.cboTranSteelStrength = new System.Windows.Forms.ComboBox();
            this.cboTranSteel = new System.Windows.Forms.ComboBox();
            this.lblTranSteel = new System.Windows.Forms.Label();
            this.rdoTranRibbed = new System.Windows.Forms.RadioButton();
            this.rdoTranPlain = new System.Windows.Forms.RadioButton();
            this.grpLongitudinal = new System.Windows.Forms.GroupBox();
            this.lblLongKind = new System.Windows.Forms.Label();
            this.lblLongStrength = new System.Windows.Forms.Label();
            this.cboLongSteelStrength = new System.Windows.Forms.ComboBox();
            this.cboLongSteel = new System.Windows.Forms.ComboBox();
            this.lblLongSteel = new System.Windows.Forms.Label();
            this.rdoLongRibbed = new System.Windows.Forms.RadioButton();
            this.rdoLongPlain = new System.Windows.Forms.RadioButton();
            this.Buttons.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.grpAction.SuspendLayout();
            this.grpRegional.SuspendLayout();
            this.grpTransversal.SuspendLayout();
            this.grpLongitudinal.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonApply
            // 
            resources.ApplyResources(this.ButtonApply, "ButtonApply");
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // Buttons
            // 
            this.Buttons.Controls.Add(this.btnPref);
            this.Buttons.Controls.Add(this.About);
            this.Buttons.Controls.Add(this.Help);
            this.Buttons.Controls.Add(this.ButtonClose);
            this.Buttons.Controls.Add(this.ButtonCancel);
            this.Buttons.Controls.Add(this.ButtonApply);
            resources.ApplyResources(this.Buttons, "Buttons");
            this.Buttons.Name = "Buttons";
            // 
            // btnPref
            // 
            resources.ApplyResources(this.btnPref, "btnPref");
            this.btnPref.Name = "btnPref";
            this.btnPref.UseVisualStyleBackColor = true;
            this.btnPref.Click += new System.EventHandler(this.btnPref_Click);
            // 
            // About
            // 
            resources.ApplyResources(this.About, "About");
            this.About.Name = "About";
            this.About.TabStop = true;
            this.About.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.about_Link_Clicked);
            // 
            // Help
            // 
            resources.ApplyResources(this.Help, "Help");
            this.Help.Name = "Help";
            this.Help.TabStop = true;
            this.Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.help_Link_Clicked);
            // 
            // ButtonClose
            // 
            resources.ApplyResources(this.ButtonClose, "ButtonClose");
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.Add(this.grpAction);
            this.MainPanel.Controls.Add(this.txtElement);
            this.MainPanel.Controls.Add(this.lblElement);
            this.MainPanel.Controls.Add(this.grpRegional);
            this.MainPanel.Controls.Add(this.grpTransversal);
            this.MainPanel.Controls.Add(this.grpLongitudinal);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mainform_Shown);
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.rdoImport);
            this.grpAction.Controls.Add(this.rdoVerification);
            this.grpAction.Controls.Add(this.rdoDesign);
            resources.ApplyResources(this.grpAction, "grpAction");
            this.grpAction.Name = "grpAction";
            this.grpAction.TabStop = false;
            // 
            // rdoImport
            // 
            resources.ApplyResources(this.rdoImport, "rdoImport");
            this.rdoImport.Name = "rdoImport";
            this.rdoImport.TabStop = true;
            this.rdoImport.UseVisualStyleBackColor = true;
            this.rdoImport.CheckedChanged += new System.EventHandler(this.ButtonReadFromRobot_CheckedChanged);
            // 
            // rdoVerification
            // 
            resources.ApplyResources(this.rdoVerification, "rdoVerification");
            this.rdoVerification.Name = "rdoVerification";
            this.rdoVerification.TabStop = true;
            this.rdoVerification.UseVisualStyleBackColor = true;
            this.rdoVerification.CheckedChanged += new System.EventHandler(this.ButtonFreezed_CheckedChanged);
            // 
            // rdoDesign
            // 
            resources.ApplyResources(this.rdoDesign, "rdoDesign");
            this.rdoDesign.Name = "rdoDesign";
            this.rdoDesign.TabStop = true;
            this.rdoDesign.UseVisualStyleBackColor = true;
            this.rdoDesign.CheckedChanged += new System.EventHandler(this.ButtonDesign_CheckedChanged);
            // 
            // txtElement
            // 
            resources.ApplyResources(this.txtElement, "txtElement");
            this.txtElement.Name = "txtElement";
            // 
            // lblElement
            // 
            resources.ApplyResources(this.lblElement, "lblElement");
            this.lblElement.Name = "lblElement";
            // 
            // grpRegional
            // 
            this.grpRegional.Controls.Add(this.cboCode);
            this.grpRegional.Controls.Add(this.lblCode);
            resources.ApplyResources(this.grpRegional, "grpRegional");
            this.grpRegional.Name = "grpRegional";
            this.grpRegional.TabStop = false;
            // 
            // cboCode
            // 
            this.cboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCode.FormattingEnabled = true;
            this.cboCode.Items.AddRange(new object[] {
            resources.GetString("cboCode.Items"),
            resources.GetString("cboCode.Items1"),
            resources.GetString("cboCode.Items2"),
            resources.GetString("cboCode.Items3"),
            resources.GetString("cboCode.Items4"),
            resources.GetString("cboCode.Items5"),
            resources.GetString("cboCode.Items6"),
            resources.GetString("cboCode.Items7"),
            resources.GetString("cboCode.Items8"),
            resources.GetString("cboCode.Items9"),
            resources.GetString("cboCode.Items10"),
            resources.GetString("cboCode.Items11"),
            resources.GetString("cboCode.Items12"),
            resources.GetString("cboCode.Items13"),
            resources.GetString("cboCode.Items14"),
            resources.GetString("cboCode.Items15"),
            resources.GetString("cboCode.Items16"),
            resources.GetString("cboCode.Items17"),
            resources.GetString("cboCode.Items18"),
            resources.GetString("cboCode.Items19"),
            resources.GetString("cboCode.Items20"),
            resources.GetString("cboCode.Items21"),
            resources.GetString("cboCode.Items22"),
            resources.GetString("cboCode.Items23"),
            resources.GetString("cboCode.Items24"),
            resources.GetString("cboCode.Items25"),
            resources.GetString("cboCode.Items26"),
            resources.GetString("cboCode.Items27"),
            resources.GetString("cboCode.Items28"),
            resources.GetString("cboCode.Items29"),
            resources.GetString("cboCode.Items30")});
            resources.ApplyResources(this.cboCode, "cboCode");
            this.cboCode.Name = "cboCode";
            this.cboCode.Sorted = true;
            this.cboCode.SelectedIndexChanged += new System.EventHandler(this.cboCode_SelectedIndexChanged);
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // grpTransversal
            // 
            this.grpTransversal.Controls.Add(this.lblTranKind);
            this.grpTransversal.Controls.Add(this.lblTranStrength);
            this.grpTransversal.Controls.Add(this.cboTranSteelStrength);
            this.grpTransversal.Controls.Add(this.cboTranSteel);
            this.grpTransversal.Controls.Add(this.lblTranSteel);
            this.grpTransversal.Controls.Add(this.rdoTranRibbed);
            this.grpTransversal.Controls.Add(this.rdoTranPlain);
            resources.ApplyResources(this.grpTransversal, "grpTransversal");
            this.grpTransversal.Name = "grpTransversal";
            this.grpTransversal.TabStop = false;
            // 
            // lblTranKind
            // 
            resources.ApplyResources(this.lblTranKind, "lblTranKind");
            this.lblTranKind.Name = "lblTranKind";
            // 
            // lblTranStrength
            // 
            resources.ApplyResources(this.lblTranStrength, "lblTranStrength");
            this.lblTranStrength.Name = "lblTranStrength";
            // 
            // cboTranSteelStrength
            // 
            this.cboTranSteelStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTranSteelStrength, "cboTranSteelStrength");
            this.cboTranSteelStrength.FormattingEnabled = true;
            this.cboTranSteelStrength.Name = "cboTranSteelStrength";
            this.cboTranSteelStrength.SelectedIndexChanged += new System.EventHandler(this.cboTranSteelStrength_SelectedIndexChanged);
            // 
            // cboTranSteel
            // 
            this.cboTranSteel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTranSteel.FormattingEnabled = true;
            resources.ApplyResources(this.cboTranSteel, "cboTranSteel");
            this.cboTranSteel.Name = "cboTranSteel";
            this.cboTranSteel.SelectedIndexChanged += new System.EventHandler(this.cboTranSteel_SelectedIndexChanged);
            // 
            // lblTranSteel
            // 
            resources.ApplyResources(this.lblTranSteel, "lblTranSteel");
            this.lblTranSteel.Name = "lblTranSteel";
            // 
            // rdoTranRibbed
            // 
            this.rdoTranRibbed.Checked = true;
            resources.ApplyResources(this.rdoTranRibbed, "rdoTranRibbed");
            this.rdoTranRibbed.Name = "rdoTranRibbed";
            this.rdoTranRibbed.TabStop = true;
            this.rdoTranRibbed.UseVisualStyleBackColor = true;
            this.rdoTranRibbed.CheckedChanged += new System.EventHandler(this.rdoTranRibbed_CheckedChanged);
            // 
            // rdoTranPlain
            // 
            resources.ApplyResources(this.rdoTranPlain, "rdoTranPlain");
            this.rdoTranPlain.Name = "rdoTranPlain";
            this.rdoTranPlain.UseVisualStyleBackColor = true;
            this.rdoTranPlain.CheckedChanged += new System.EventHandler(this.rdoTranPlain_CheckedChanged);
            // 
            // grpLongitudinal
            // 
            this.grpLongitudinal.Controls.Add(this.lblLongKind);
            this.grpLongitudinal.Controls.Add(this.lblLongStrength);
            this.grpLongitudinal.Controls.Add(this.cboLongSteelStrength);
            this.grpLongitudinal.Controls.Add(this.cboLongSteel);
            this.grpLongitudinal.Controls.Add(this.lblLongSteel);
            this.grpLongitudinal.Controls.Add(this.rdoLongRibbed);
            this.grpLongitudinal.Controls.Add(this.rdoLongPlain);
            resources.ApplyResources(this.grpLongitudinal, "grpLongitudinal");
            this.grpLongitudinal.Name = "grpLongitudinal";
            this.grpLongitudinal.TabStop = false;
            // 
            // lblLongKind
            // 
            resources.ApplyResources(this.lblLongKind, "lblLongKind");
            this.lblLongKind.Name = "lblLongKind";
            // 
            // lblLongStrength
            // 
            resources.ApplyResources(this.lblLongStrength, "lblLongStrength");
            this.lblLongStrength.Name = "lblLongStrength";
            // 
            // cboLongSteelStrength
            // 
            this.cboLongSteelStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLongSteelStrength, "cboLongSteelStrength");
            this.cboLongSteelStrength.FormattingEnabled = true;
            this.cboLongSteelStrength.Name = "cboLongSteelStrength";
            this.cboLongSteelStrength.SelectedIndexChanged += new System.EventHandler(this.cboLongSteelStrength_SelectedIndexChanged);
            // 
            // cboLongSteel
            // 
            this.cboLongSteel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLongSteel.FormattingEnabled = true;
            resources.ApplyResources(this.cboLongSteel, "cboLongSteel");
            this.cboLongSteel.Name = "cboLongSteel";
            this.cboLongSteel.SelectedIndexChanged += new System.EventHandler(this.cboLongSteel_SelectedIndexChanged);
            // 
            // lblLongSteel
            // 
            resources.ApplyResources(this.lblLongSteel, "lblLongSteel");
            this.lblLongSteel.Name = "lblLongSteel";
            // 
            // rdoLongRibbed
            // 
            this.rdoLongRibbed.Checked = true;
            resources.ApplyResources(this.rdoLongRibbed, "rdoLongRibbed");
            this.rdoLongRibbed.Name = "rdoLongRibbed";
            this.rdoLongRibbed.TabStop = true;
            this.rdoLongRibbed.UseVisualStyleBackColor = true;
            this.rdoLongRibbed.CheckedChanged += new System.EventHandler(this.rdoLongRibbed_CheckedChanged);
            // 
            // rdoLongPlain
            // 
            resources.ApplyResources(this.rdoLongPlain, "rdoLongPlain");
            this.rdoLongPlain.Name = "rdoLongPlain";
            this.rdoLongPlain.UseVisualStyleBackColor = true;
            this.rdoLongPlain.CheckedChanged += new System.EventHandler(this.rdoLongPlain_CheckedChanged);
            // 
            // MainForm2
            // 
            this.AcceptButton = this.ButtonApply;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.ButtonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.Buttons);
            this.Name = "MainForm2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Close);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.grpAction.ResumeLayout(false);
            this.grpRegional.ResumeLayout(false);
            this.grpTransversal.ResumeLayout(false);
            this.grpLongitudinal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Panel Buttons;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.LinkLabel Help;
        private System.Windows.Forms.LinkLabel About;
        private System.Windows.Forms.Button btnPref;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.GroupBox grpAction;
        private System.Windows.Forms.RadioButton rdoImport;
        private System.Windows.Forms.RadioButton rdoVerification;
        private System.Windows.Forms.RadioButton rdoDesign;
        private System.Windows.Forms.TextBox txtElement;
        private System.Windows.Forms.Label lblElement;
        private System.Windows.Forms.GroupBox grpRegional;
        /// <summary>
        /// Sorted list of design code names. Its Text is what SetData stores as ReinfCode and what
        /// UpdateSteelForCode turns into a code number.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.GroupBox grpTransversal;
        private System.Windows.Forms.Label lblTranKind;
        private System.Windows.Forms.Label lblTranStrength;
        /// <summary>
        /// For each bar direction the strength combo and the name combo are kept paired: by
        /// position, or by a name-to-strength table for the two PN codes in unsupported versions.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTranSteelStrength;
        private System.Windows.Forms.ComboBox cboTranSteel;
        private System.Windows.Forms.Label lblTranSteel;
        private System.Windows.Forms.RadioButton rdoTranRibbed;
        private System.Windows.Forms.RadioButton rdoTranPlain;
        private System.Windows.Forms.GroupBox grpLongitudinal;
        private System.Windows.Forms.Label lblLongKind;
        private System.Windows.Forms.Label lblLongStrength;
        private System.Windows.Forms.ComboBox cboLongSteelStrength;
        private System.Windows.Forms.ComboBox cboLongSteel;
        private System.Windows.Forms.Label lblLongSteel;
        private System.Windows.Forms.RadioButton rdoLongRibbed;
        private System.Windows.Forms.RadioButton rdoLongPlain;

        #endregion

        #region Controls Events

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            REXCommand Command = new REXCommand(REXCommandType.CommandApply);
            // The dialog is hidden first, so it is out of view while the extension runs the apply
            // command.
            this.Hide();
            ThisExtension.Command(ref Command);
            // Set once the command has run: this toolkit closes a modal dialog as soon as its result is set.
            DialogResult = DialogResult.OK;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // Setting Cancel first means that, when the form closes, the Close handler does not
            // take its OK early return.
            DialogResult = DialogResult.Cancel;
            REXCommand Command = new REXCommand(REXCommandType.CommandEndExtension);
            // This path ends the extension with CommandObject false, while the closing handler
            // passes true.
            Command.CommandObject = false;
            ThisExtension.Command(ref Command);
        }

        /// <summary>
        /// User is closing the form
        /// </summary>
        private void Close(object sender, FormClosingEventArgs e)
        {
            // An applied dialog closes with its result: the extension has run, and the project stays.
            if (this.DialogResult == DialogResult.OK)
            {
                return;
            }
            // Every close other than Apply becomes Cancel: Escape, the Cancel button, the Close
            // button or the window frame. The extension is then asked to end with CommandObject
            // true.
            this.DialogResult = DialogResult.Cancel;
            REXCommand Command = new REXCommand(REXCommandType.CommandEndExtension);
            Command.CommandObject = true;

            // The reply is cast to bool, so a non-bool reply throws. True lets the form close;
            // false sets e.Cancel and keeps the dialog open.
            if( (bool)ThisExtension.Command( ref Command ) )
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void help_Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both links only forward a command to the extension; the form shows nothing itself.
            REXCommand Command = new REXCommand(REXCommandType.CommandHelp);
            ThisExtension.Command(ref Command);
        }

        private void about_Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            REXCommand Command = new REXCommand(REXCommandType.CommandAbout);
            ThisExtension.Command(ref Command);
        }

        /// <summary>
        /// Focus for main dialog
        /// </summary>
        private void mainform_Shown(object sender, PaintEventArgs e)
        {
            // Because this is wired to MainPanel.Paint rather than Shown, the form is activated on
            // every repaint of the panel, not only the first.
            this.Activate();
        }

        private void btnPref_Click(object sender, EventArgs e)
        {
            // The mapping dialog exists only after LoadFromExtension ran with a Robot application;
            // before that the button does nothing.
            if (mappingForm != null)
            {
                mappingForm.ShowDialog(this);
            }
        }

        internal void SetPreferencesEnabled(bool enabled)
        {
            // The button is enabled only for the verification action (ChangeAction case 2 and the
            // matching branches of RefreshFromModel); design and import disable it.
            btnPref.Enabled = enabled;
        }

        internal RCBeam GetBeam()
        {
            // These three getters return the cached fields without looking anything up. Each gives
            // whatever its GetActive method last stored, which may be null if no lookup has run.
            return beam;
        }

        internal RCColumn GetColumn()
        {
            return column;
        }

        internal RCFoot GetFoot()
        {
            return foot;
        }

        internal void LoadFromExtension( ref ReinfExtension.ReinforcementExtension Base )
        {
            // Without a Robot application nothing is loaded, the lists stay as designed and
            // mappingForm stays null.
            if( extension.RobotApp != null )
            {
                // Read before the refreshes, because RefreshSteelSelections and the steel handlers
                // branch on it.
                isRobotVersionSupported = extension.IsRobotVersionSupported();

                // RefreshSteelSelections fetches the active component through GetActiveBeam,
                // GetActiveFoot or GetActiveColumn. RefreshFromModel then reads that cached
                // component through GetBeam, GetFoot or GetColumn without fetching, so swapping
                // these two calls breaks the second one.
                RefreshSteelSelections();
                RefreshFromModel();

                // The mapping dialog is built after the code selection is in place. SetDialog runs
                // before SetData, the same order cboCode_SelectedIndexChanged uses after a code
                // change.
                mappingForm = new frmMapping(extension);
                mappingForm.SetDialog();
                mappingForm.SetData();
            }

            if( Visible )
            {
                // The host main window is brought to the front only when this dialog is already on
                // screen.
                WindowHost.WindowHelper.BringMainWindowToFront( true );
            }
        }

        /// <summary>
        /// Copies the dialog state into the extension's settings. It then pushes code and steel
        /// changes to the project and, for design or verification, runs the calculation on the
        /// extension's element IDs. It fetches the active component itself, since the end of this
        /// method clears the cached beam and column.
        /// </summary>
        public void SetData()
        {
            DesignData data = ((RobotDesignExtension)ThisExtension).GetDataStore();

            data.RobotData.RobotSettings.IsReinfObject = extension.IsReinforced;

            // The action radio buttons map onto two flags: design sets neither, verification sets
            // IsFreezed only, and import sets FromRobot only. RefreshFromModel reads them back
            // with the same table.
            if (rdoDesign.Checked)
            {
                data.RobotData.RobotSettings.FromRobot = false;
                data.RobotData.RobotSettings.IsFreezed = false;
            }
            else if (rdoVerification.Checked)
            {
                data.RobotData.RobotSettings.FromRobot = false;
                data.RobotData.RobotSettings.IsFreezed = true;
            }
            else
            {
                data.RobotData.RobotSettings.FromRobot = true;
                data.RobotData.RobotSettings.IsFreezed = false;
            }

            // Stored as the displayed name. It is turned into a code number only when it differs
            // from the project's active code (below).
            data.RobotData.RobotSettings.ReinfCode = cboCode.Text;

            if (rdoLongRibbed.Checked)
            {
                data.RobotData.RobotSettings.IsLongSteelRibbed = true;
            }
            else
            {
                data.RobotData.RobotSettings.IsLongSteelRibbed = false;
            }

            if (rdoTranRibbed.Checked)
            {
                data.RobotData.RobotSettings.IsTranSteelRibbed = true;
            }
            else
            {
                data.RobotData.RobotSettings.IsTranSteelRibbed = false;
            }

            // Names are stored as shown. Strengths are shown as formatted text, so their numeric
            // values are looked up by position below.
            data.RobotData.RobotSettings.LongSteelName = cboLongSteel.Text;

            RCSteel steel = null;
            // Every requested type other than Beam and Foot is treated as a column.
            switch (extension.RequestedProjectType)
            {
                case ElementKind.Beam:
                    GetActiveBeam();
                    steel = (RCSteel)GetBeam().Steel;
                    break;
                case ElementKind.Foot:
                    GetActiveFoot();
                    steel = (RCSteel)GetFoot().Steel;
                    break;
                default:
                    GetActiveColumn();
                    steel = (RCSteel)GetColumn().Steel;
                    break;
            }

            // The numeric value is recovered by walking the available strengths of the checked
            // surface up to the combo's selected position; for example, SelectedIndex 2 takes the
            // third value. With no selection (-1) nothing matches and the stored strength keeps
            // its previous value.
            RCSteelStrengths strengths = null;
            if (rdoLongPlain.Checked)
            {
                strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
            }
            else
            {
                strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
            }
            int m = 0;

            foreach (double i in strengths)
            {
                if (m == cboLongSteelStrength.SelectedIndex)
                {
                    data.RobotData.RobotSettings.LongSteelStrength = i;
                    break;
                }
                ++m;
            }

            data.RobotData.RobotSettings.TranSteelName = cboTranSteel.Text;

            // The transversal strength is resolved the same way from its own surface choice and
            // selected index.
            m = 0;

            if( rdoTranPlain.Checked )
            {
                strengths = steel.get_AvailableStrengths( IRCSteelSurface.I_RCSS_PLAIN );
            }
            else
            {
                strengths = steel.get_AvailableStrengths( IRCSteelSurface.I_RCSS_RIBBED );
            }

            foreach( double i in strengths )
            {
                if( m == cboTranSteelStrength.SelectedIndex )
                {
                    data.RobotData.RobotSettings.TranSteelStrength = i;
                    break;
                }
                ++m;
            }

            data.RobotData.RobotSettings.IsReinfObject = extension.IsReinforced;

            // The project's active code is changed only when the chosen name differs from it,
            // using the code number that CodeConverter derives from the name.
            string activeCode = extension.RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_RC_REAL_REINF);

            if( data.RobotData.RobotSettings.ReinfCode != activeCode )
            {
                CodeConverter converter = new CodeConverter();
                extension.RobotApp.Project.Preferences.SetActiveCodeNumber(IRobotCodeType.I_CT_RC_REAL_REINF, converter.GetCodeNumber(data.RobotData.RobotSettings.ReinfCode));
            }

            // The project steel is changed only when its current strength differs from the chosen
            // one by more than 1000 base units; 350000000 against 350000400 leaves it alone.
            // Supported versions set the strength directly. Otherwise the selected name is set,
            // which is why the combo handlers keep names matched to strengths in those versions.
            if( System.Math.Abs( steel.get_CharacteristicStrength( IRCSteelType.I_RCST_TRANSVERSAL ) - data.RobotData.RobotSettings.TranSteelStrength ) > 1000 )
            {
                if( isRobotVersionSupported )
                {
                    steel.set_CharacteristicStrength(IRCSteelType.I_RCST_TRANSVERSAL, data.RobotData.RobotSettings.TranSteelStrength);
                }
                else
                {
                    steel.set_SelectedName(IRCSteelType.I_RCST_TRANSVERSAL, data.RobotData.RobotSettings.TranSteelName);
                }
            }

            // The longitudinal steel follows the same rule, using the longitudinal name and
            // strength.
            if( System.Math.Abs( steel.get_CharacteristicStrength( IRCSteelType.I_RCST_LONGITUDINAL ) - data.RobotData.RobotSettings.LongSteelStrength ) > 1000 )
            {
                if( isRobotVersionSupported )
                {
                    steel.set_CharacteristicStrength(IRCSteelType.I_RCST_LONGITUDINAL, data.RobotData.RobotSettings.LongSteelStrength);
                }
                else
                {
                    steel.set_SelectedName(IRCSteelType.I_RCST_LONGITUDINAL, data.RobotData.RobotSettings.LongSteelName);
                }
            }

            data.RobotData.RobotSettings.ElementIDs = extension.ElementIds;

            // Import runs no calculation here. Only design and verification build a CodeConverter
            // bound to the application and these settings and calculate the element IDs copied
            // just above.
            if (rdoDesign.Checked || rdoVerification.Checked)
            {
                CodeConverter calculator = new CodeConverter(extension.RobotApp, data.RobotData.RobotSettings);
                calculator.Calculate(extension.ElementIds);
            }

            // The cached beam and column are cleared after writing. Later uses must fetch them
            // again, as SetData and RefreshSteelSelections do; the radio handlers, which only read
            // the cache, stay inactive while both are null and no footing is cached.
            beam = null;
            column = null;
        }

        /// <summary>
        /// Shows the element name and picks the action from the stored settings, then overrides
        /// that choice from the component's existing reinforcement. Each Checked = true raises the
        /// action handlers, which call ChangeAction, so selecting import here also reruns
        /// RefreshSteelSelections.
        /// </summary>
        internal void RefreshFromModel()
        {
            DesignData data = ((RobotDesignExtension)ThisExtension).GetDataStore();
            // Only the first element name is shown; with no names the box is emptied.
            if (data.RobotData.RobotSettings.ElementNames.Count > 0)
            {
                txtElement.Text = data.RobotData.RobotSettings.ElementNames[0];
            }
            else
            {
                txtElement.Text = "";
            }

            bool from_robot = data.RobotData.RobotSettings.FromRobot;
            bool is_freezed = data.RobotData.RobotSettings.IsFreezed;

            if (!from_robot && !is_freezed)
            {
                rdoDesign.Checked = true;
                SetPreferencesEnabled(false);
            }
            else if (!from_robot && is_freezed)
            {
                rdoVerification.Checked = true;
                SetPreferencesEnabled(true);
            }
            else
            {
                rdoImport.Checked = true;
                SetPreferencesEnabled(false);
            }

            RCReinforcement reinforcement = null;
            switch (extension.RequestedProjectType)
            {
                // The cached component is read without fetching, so a GetActive call for the
                // requested type (normally from RefreshSteelSelections) must already have run.
                case ElementKind.Beam:
                    reinforcement = (RCReinforcement)GetBeam().Reinforcement;
                    break;
                case ElementKind.Foot:
                    reinforcement = (RCReinforcement)GetFoot().Reinforcement;
                    break;
                default:
                    reinforcement = (RCReinforcement)GetColumn().Reinforcement;
                    break;
            }

            CodeConverter converter = new CodeConverter(extension.RobotApp, extension.GetDataStore().RobotData.RobotSettings);
            // Import is offered only when the component already has bars and the converter reports
            // the elements as importable; it then becomes the selected action.
            if (reinforcement.Bars.Count > 0 && converter.CanImport(extension.ElementIds))
            {
                rdoImport.Enabled = true;
                rdoImport.Checked = true;
                SetPreferencesEnabled(false);

                // Verification is available only when the extension reports the element as
                // reinforced.
                if (!extension.IsReinforced)
                {
                    rdoVerification.Enabled = false;
                }
                else
                {
                    rdoVerification.Enabled = true;
                }
            }
            else
            {
                // Without importable bars, import is disabled and an import selection falls back
                // to verification. For an unreinforced element that choice falls back again to
                // design.
                rdoImport.Enabled = false;
                if (rdoImport.Checked)
                {
                    rdoVerification.Checked = true;
                    SetPreferencesEnabled(true);
                }
                if (!extension.IsReinforced)
                {
                    rdoVerification.Enabled = false;
                    if (rdoVerification.Checked)
                    {
                        rdoDesign.Checked = true;
                        SetPreferencesEnabled(false);
                    }
                }
                else
                {
                    // For a reinforced element verification is selected even if design was chosen
                    // earlier. For example, stored design, no bars and reinforced ends on
                    // verification with preferences enabled.
                    rdoVerification.Enabled = true;
                    SetPreferencesEnabled(true);

                    rdoVerification.Checked = true;
                }
            }
        }

        private void ChangeAction(int action)
        {
            // Action 1 is design and 2 is verification (called freeze here); any other value is
            // import. Design and verification enable the code and steel groups. Import disables
            // them and reloads the code and steel selections from the project.
            switch (action)
            {
                case 1: //Design
                    ExportEnabled = true;
                    SetPreferencesEnabled(false);
                    break;
                case 2: //Freeze
                    ExportEnabled = true;
                    SetPreferencesEnabled(true);
                    break;
                case 3: //Import
                default:
                    ExportEnabled = false;
                    SetPreferencesEnabled(false);
                    RefreshSteelSelections();
                    break;
            }
        }

        private void ButtonDesign_CheckedChanged(object sender, EventArgs e)
        {
            // Each action handler reacts only when its button becomes checked, so the previous
            // button in the group unchecking does not cause a second ChangeAction.
            if (rdoDesign.Checked)
            {
                ChangeAction(1);
            }
        }

        private void ButtonFreezed_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVerification.Checked)
            {
                ChangeAction(2);
            }
        }

        private void ButtonReadFromRobot_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoImport.Checked)
            {
                ChangeAction(3);
            }
        }

        /// <summary>
        /// Loads code and steel selections from Design kernel
        /// </summary>
        internal void RefreshSteelSelections()
        {
            // Set at the start so the code, steel and surface handlers skip the selections made
            // below. The PN branches clear it early, and the method clears it again at the end.
            isUpdating = true;

            short major = 0, minor = 0, build = 0, revision = 0;
            // When the version string parses and its major number is below 22, five code names are
            // removed from the list. If parsing fails, the list stays complete.
            if (ReinfExtension.ReinforcementExtension.TryParseVersion(extension.RobotApp.ProgramVersion,
                out major, out minor, out build,
                out revision))
            {
                if (major < 22)
                {  
                    // Walking from the end keeps the indices not yet visited valid while entries
                    // are removed.
                    for( int i = cboCode.Items.Count - 1; i >= 0; --i )
                    {
                        string code = (string)cboCode.Items[i];
                        if( code == "ACI 318-08" ||
                            code == "ACI 318-08 metric" ||
                            code == "ACI 318-08 Thailand" ||
                            code == "CSA A23.3-04" ||
                            code == "IS 456 : 2000"
                            )
                        {
                            cboCode.Items.Remove(code);
                        }
                    }
                }     
            }

            // Both the active code's name and its number are read. The number selects the combo
            // entry, and the name drives the PN-specific naming below.
            string activeCode = extension.RobotApp.Project.Preferences.GetActiveCode( IRobotCodeType.I_CT_RC_REAL_REINF );
            int activeCodeNumber = extension.RobotApp.Project.Preferences.GetActiveCodeNumber( IRobotCodeType.I_CT_RC_REAL_REINF );

            int index = 0;
            DesignData data = ((RobotDesignExtension)ThisExtension).GetDataStore();
            CodeConverter converter = new CodeConverter(extension.RobotApp, data.RobotData.RobotSettings);
            foreach (string item in cboCode.Items)
            {
                // The comparison is case-insensitive against the name CodeConverter gives for the
                // active number. If no entry matches, the selection is left unchanged.
                if (item.ToUpper() == converter.GetCodeName(activeCodeNumber).ToUpper())
                {
                    cboCode.SelectedIndex = index;
                    break;
                }
                ++index;
            }

            // These locals serve both directions: the transversal pass runs first, then the
            // longitudinal pass repeats it after fetching the steel again.
            RCSteel steel = null;
            double longSteel = 0;
            bool isRibbed = false;
            RCSteelStrengths strengths = null;
            bool isNoPlainSteel = false;
            RCSteelStrengths plainStrengths = null;
            switch (extension.RequestedProjectType)
            {
                case ElementKind.Beam:
                    GetActiveBeam();
                    steel = (RCSteel)GetBeam().Steel;
                    break;
                case ElementKind.Foot:
                    GetActiveFoot();
                    steel = (RCSteel)GetFoot().Steel;
                    break;
                default:
                    GetActiveColumn();
                    steel = (RCSteel)GetColumn().Steel;
                    break;
            }

            // The transversal strength (held in longSteel here) counts as ribbed when it lies
            // within 1000 base units of any available ribbed strength. For example, ribbed
            // strengths 310000000 and 350000000 with a current value of 350000400 give a
            // difference of 400, so the steel is ribbed.
            longSteel = steel.get_CharacteristicStrength(IRCSteelType.I_RCST_TRANSVERSAL);
            isRibbed = false;
            strengths = steel.get_AvailableStrengths( IRCSteelSurface.I_RCSS_RIBBED );
            isNoPlainSteel = false;
            plainStrengths = steel.get_AvailableStrengths( IRCSteelSurface.I_RCSS_PLAIN );
            // Having no plain steel at all forces the ribbed lists whatever the match. The flag is
            // reused by the longitudinal pass and to disable the plain radio buttons at the end.
            if (plainStrengths.Count == 0)
            {
                isNoPlainSteel = true;
            }
            index = 1;
            foreach (double item in strengths)
            {
                if (System.Math.Abs(item - longSteel) < 1000)
                {
                    isRibbed = true;
                    break;
                }
                ++index;
            }
            RCSteelNames names = null;
            if (isRibbed || isNoPlainSteel)
            {
                names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_RIBBED);
                strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
                // Raises rdoTranRibbed_CheckedChanged, which does nothing here because isUpdating
                // is still set.
                rdoTranRibbed.Checked = true;
            }
            else
            {
                names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);
                strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
                rdoTranPlain.Checked = true;
            }
            // Names and formatted strengths are listed in the order the steel object returns them,
            // and positions in the two lists are treated as matching.
            cboTranSteel.Items.Clear();
            foreach (string item in names)
            {
                cboTranSteel.Items.Add(item);
            }

            cboTranSteelStrength.Items.Clear();
            foreach (double item in strengths)
            {
                cboTranSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
            }
            // The strength entry equal to the current value, within 1000, is selected. If none
            // matches, index ends equal to the number of strengths and no strength is selected.
            index = 0;
            foreach (double item in strengths)
            {
                if (System.Math.Abs(item - longSteel) < 1000)
                {
                    cboTranSteelStrength.SelectedIndex = index;
                    break;
                }
                ++index;
            }
            // For an unsupported version with one of the two PN codes, the name is chosen from the
            // strength rather than by position. Ribbed 310000000 gives A-II (18G2), 350000000
            // gives A-III (34GS), and any other ribbed value gives A-IIIN (20G2VY). Plain
            // 190000000 gives A-0 (St0S), and anything else gives A-I (St3SX). A name absent from
            // the list leaves the selection unchanged.
            if (!isRobotVersionSupported && (activeCode == "PN-B-03264 (2002)" || activeCode == "PN-84/B-03264"))
            {
                string steelName = "";
                if (isRibbed)
                {
                    if (System.Math.Abs(longSteel - 310000000) < 1000)
                    {
                        steelName = "A-II (18G2)";
                    }
                    else if (System.Math.Abs(longSteel - 350000000) < 1000)
                    {
                        steelName = "A-III (34GS)";
                    }
                    else
                    {
                        steelName = "A-IIIN (20G2VY)";
                    }
                }
                else
                {
                    if (System.Math.Abs(longSteel - 190000000) < 1000)
                    {
                        steelName = "A-0 (St0S)";
                    }
                    else
                    {
                        steelName = "A-I (St3SX)";
                    }
                }
                if (steelName != "")
                {
                    index = 0;
                    isUpdating = true;
                    foreach (string item in cboTranSteel.Items)
                    {
                        if (item == steelName)
                        {
                            cboTranSteel.SelectedIndex = index;
                            break;
                        }
                        ++index;
                    }
                    // This clears the guard for the rest of the method, so in this branch the
                    // longitudinal radio changes below can reach their handlers.
                    isUpdating = false;
                }
            }
            else
            {
                // Otherwise the name at the matched strength position is selected. An index past
                // the end of the names, including the no-match case, falls back to the last name,
                // and with no names the resulting -1 clears the selection.
                if (index < cboTranSteel.Items.Count)
                {
                    cboTranSteel.SelectedIndex = index;
                }
                else
                {
                    cboTranSteel.SelectedIndex = cboTranSteel.Items.Count - 1;
                }
            }

            // The steel is fetched again for the longitudinal pass. The same classification,
            // listing and name selection follow, using the longitudinal characteristic strength
            // and the isNoPlainSteel result from the transversal pass.
            switch (extension.RequestedProjectType)
            {
                case ElementKind.Beam:
                    GetActiveBeam();
                    steel = (RCSteel)GetBeam().Steel;
                    break;
                case ElementKind.Foot:
                    GetActiveFoot();
                    steel = (RCSteel)GetFoot().Steel;
                    break;
                default:
                    GetActiveColumn();
                    steel = (RCSteel)GetColumn().Steel;
                    break;
            }

            longSteel = steel.get_CharacteristicStrength(IRCSteelType.I_RCST_LONGITUDINAL);
            isRibbed = false;
            strengths = steel.get_AvailableStrengths( IRCSteelSurface.I_RCSS_RIBBED );
            index = 1;
            foreach (double item in strengths)
            {
                if (System.Math.Abs(item - longSteel) < 1000)
                {
                    isRibbed = true;
                    break;
                }
                ++index;
            }
            if (isRibbed || isNoPlainSteel)
            {
                names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_RIBBED);
                strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
                rdoLongRibbed.Checked = true;
            }
            else
            {
                names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);
                strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
                rdoLongPlain.Checked = true;
            }
            cboLongSteel.Items.Clear();
            foreach (string item in names)
            {
                cboLongSteel.Items.Add(item);
            }

            cboLongSteelStrength.Items.Clear();
            foreach (double item in strengths)
            {
                cboLongSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
            }
            index = 0;
            foreach (double item in strengths)
            {
                if (System.Math.Abs(item - longSteel) < 1000)
                {
                    cboLongSteelStrength.SelectedIndex = index;
                    break;
                }
                ++index;
            }

            if (!isRobotVersionSupported && (activeCode == "PN-B-03264 (2002)" || activeCode == "PN-84/B-03264"))
            {
                string steelName = "";
                if (isRibbed)
                {
                    if (System.Math.Abs(longSteel - 310000000) < 1000)
                    {
                        steelName = "A-II (18G2)";
                    }
                    else if (System.Math.Abs(longSteel - 350000000) < 1000)
                    {
                        steelName = "A-III (34GS)";
                    }
                    else
                    {
                        steelName = "A-IIIN (20G2VY)";
                    }
                }
                else
                {
                    if (System.Math.Abs(longSteel - 190000000) < 1000)
                    {
                        steelName = "A-0 (St0S)";
                    }
                    else
                    {
                        steelName = "A-I (St3SX)";
                    }
                }
                if (steelName != "")
                {
                    index = 0;
                    isUpdating = true;
                    foreach (string item in cboLongSteel.Items)
                    {
                        if (item == steelName)
                        {
                            cboLongSteel.SelectedIndex = index;
                            break;
                        }
                        ++index;
                    }
                    isUpdating = false;
                }
            }
            else
            {
                if (index < cboLongSteel.Items.Count)
                {
                    cboLongSteel.SelectedIndex = index;
                }
                else
                {
                    cboLongSteel.SelectedIndex = cboLongSteel.Items.Count - 1;
                }
            }

            // When no plain steel exists, both plain options are disabled and any plain choice
            // moves to ribbed. When plain steel exists, both plain options are enabled again.
            if (isNoPlainSteel)
            {
                rdoTranPlain.Enabled = false;
                if (rdoTranPlain.Checked)
                {
                    rdoTranRibbed.Checked = true;
                }

                rdoLongPlain.Enabled = false;
                if (rdoLongPlain.Checked)
                {
                    rdoLongRibbed.Checked = true;
                }
            }
            else
            {
                rdoTranPlain.Enabled = true;
                rdoLongPlain.Enabled = true;
            }

            // Cleared last, so the code and steel handlers react only to later user changes.
            isUpdating = false;
        }

        /// <summary>
        /// Can we export?
        /// </summary>
        public bool ExportEnabled
        {
            get
            {
                // Only the regional group is read; the setter keeps all three groups equal, so
                // that one stands for them.
                return grpRegional.Enabled;
            }

            set
            {
                grpRegional.Enabled = value;
                grpLongitudinal.Enabled = value;
                grpTransversal.Enabled = value;
            }
        }

        /// <summary>
        /// Tries to get current beam in Design kernel
        /// </summary>
        /// <returns>true on success</returns>
        private bool GetActiveBeam()
        {
            // A component object supplied by the extension takes precedence. It is used when it is
            // a beam; any other type returns false without a project search and leaves the cached
            // beam unchanged.
            if( extension.ComponentObject != null )
            {
                if( extension.ComponentObject is RCBeam )
                {
                    beam = extension.ComponentObject as RCBeam;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            try
            {
                // Otherwise the RC beam components of every level are scanned, with 1-based
                // indices, until one reports IsActive. The field is overwritten at each step, so
                // when none is active it holds the last one visited, or its earlier value if there
                // are no beams, and false is returned.
                RobotProjectComponentMngr componentMngr = extension.RobotApp.Project.ComponentMngr;
                for (int nLevelNo = 1; nLevelNo <= componentMngr.LevelCount; nLevelNo++)
                {
                    string StrLevelName = componentMngr.GetLevelName(nLevelNo);
                    IRobotCollection col = componentMngr.Get(IRobotProjectComponentType.I_PCT_BEAM_RC, StrLevelName);

                    for (int n = 1; n <= col.Count; n++)
                    {
                        beam = (RCBeam)((IRobotProjectComponent)col.Get(n)).Data;
                        if (beam.IsActive)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (System.Exception e)
            {
                // Any failure during the lookup is shown to the user in a message box and reported
                // as false.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Tries to get current column in Design kernel
        /// </summary>
        /// <returns>true on success</returns>
        private bool GetActiveColumn()
        {
            // Same lookup as GetActiveBeam, applied to RC column components and the cached column.
            if( extension.ComponentObject != null )
            {
                if( extension.ComponentObject is RCColumn )
                {
                    column = extension.ComponentObject as RCColumn;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            try
            {
                RobotProjectComponentMngr componentMngr = extension.RobotApp.Project.ComponentMngr;
                for (int nLevelNo = 1; nLevelNo <= componentMngr.LevelCount; nLevelNo++)
                {
                    string StrLevelName = componentMngr.GetLevelName(nLevelNo);
                    IRobotCollection col = componentMngr.Get(IRobotProjectComponentType.I_PCT_COLUMN_RC, StrLevelName);

                    for (int n = 1; n <= col.Count; n++)
                    {
                        column = (RCColumn)((IRobotProjectComponent)col.Get(n)).Data;
                        if (column.IsActive)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Tries to get current foot in Design kernel
        /// </summary>
        /// <returns>true on success</returns>
        public bool GetActiveFoot()
        {
            // Same lookup as GetActiveBeam, applied to RC footing components and the cached foot.
            if (extension.ComponentObject != null)
            {
                if (extension.ComponentObject is RCFoot)
                {
                    foot = extension.ComponentObject as RCFoot;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            try
            {
                RobotProjectComponentMngr componentMngr = extension.RobotApp.Project.ComponentMngr;
                for (int nLevelNo = 1; nLevelNo <= componentMngr.LevelCount; nLevelNo++)
                {
                    string StrLevelName = componentMngr.GetLevelName(nLevelNo);
                    IRobotCollection col = componentMngr.Get(IRobotProjectComponentType.I_PCT_FOOTING_RC, StrLevelName);

                    for (int n = 1; n <= col.Count; n++)
                    {
                        foot = (RCFoot)((IRobotProjectComponent)col.Get(n)).Data;
                        if (foot.IsActive)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Switches the project's active code to the chosen one and reloads both name lists and
        /// both strength lists for the given ribbed or plain choices, selecting the first entry of
        /// each. The ribbed flags arrive as parameters, captured by the caller before any radio
        /// button is changed here.
        /// </summary>
        private void UpdateSteelForCode(string code, bool rdoTranRibbedChecked, bool rdoLongRibbedChecked)
        {
            // Held for the whole method, so the radio and combo changes made here do not start
            // other handlers.
            isUpdating = true;

            RCSteel steel = null;
            RCSteelNames tranSteelNames = null;
            RCSteelNames longSteelNames = null;
            RCSteelStrengths tranSteelStrengths = null;
            RCSteelStrengths longSteelStrengths = null;
            bool isNoPlainSteel = false;

            try
            {
                CodeConverter converter = null;

                // Only a code differing from the active one is written, by the number
                // CodeConverter gives for the name, and this happens before the steel is read.
                if( extension.RobotApp.Project.Preferences.GetActiveCode( IRobotCodeType.I_CT_RC_REAL_REINF ) != code )
                {
                    converter = new CodeConverter();
                    extension.RobotApp.Project.Preferences.SetActiveCodeNumber( IRobotCodeType.I_CT_RC_REAL_REINF, converter.GetCodeNumber( code ) );
                }

                switch (extension.RequestedProjectType)
                {
                    case ElementKind.Beam:
                        GetActiveBeam();
                        steel = (RCSteel)GetBeam().Steel;
                        break;
                    case ElementKind.Foot:
                        GetActiveFoot();
                        steel = (RCSteel)GetFoot().Steel;
                        break;
                    default:
                        GetActiveColumn();
                        steel = (RCSteel)GetColumn().Steel;
                        break;
                }

                // An empty plain name list forces the ribbed lists for both directions and
                // disables the plain options below.
                RCSteelNames check_if_empty = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);

                if (check_if_empty.Count == 0)
                {
                    isNoPlainSteel = true;
                }

                if (rdoTranRibbedChecked || isNoPlainSteel)
                {
                    tranSteelNames = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_RIBBED);
                    tranSteelStrengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
                }
                else
                {
                    tranSteelNames = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);
                    tranSteelStrengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
                }

                if (rdoLongRibbedChecked || isNoPlainSteel)
                {
                    longSteelNames = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_RIBBED);
                    longSteelStrengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
                }
                else
                {
                    longSteelNames = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);
                    longSteelStrengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
                }

                steel.get_BarDiameters(IRCSteelType.I_RCST_LONGITUDINAL);
            }
            catch (System.Exception)
            {
            }

            // These Checked changes run while isUpdating is set, so the radio handlers do not
            // refill the lists a second time.
            if (isNoPlainSteel)
            {
                rdoTranPlain.Enabled = false;
                if (rdoTranPlain.Checked)
                {
                    rdoTranRibbed.Checked = true;
                }

                rdoLongPlain.Enabled = false;
                if (rdoLongPlain.Checked)
                {
                    rdoLongRibbed.Checked = true;
                }
            }
            else
            {
                rdoTranPlain.Enabled = true;
                rdoLongPlain.Enabled = true;
            }

            // All four combos are cleared first and refilled only when all four lists were read. A
            // failure swallowed above leaves the lists null and the combos empty.
            cboLongSteel.Items.Clear();
            cboLongSteelStrength.Items.Clear();
            cboTranSteel.Items.Clear();
            cboTranSteelStrength.Items.Clear();

            if (longSteelNames != null && longSteelStrengths != null && tranSteelNames != null && tranSteelStrengths != null)
            {
                foreach (string item in longSteelNames)
                {
                    cboLongSteel.Items.Add(item);
                }

                foreach (string item in tranSteelNames)
                {
                    cboTranSteel.Items.Add(item);
                }

                // Names and strengths both start at their first entry, keeping them paired by
                // position.
                cboLongSteel.SelectedIndex = 0;
                cboTranSteel.SelectedIndex = 0;

                foreach (double item in longSteelStrengths)
                {
                    cboLongSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
                }

                foreach (double item in tranSteelStrengths)
                {
                    cboTranSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
                }

                cboLongSteelStrength.SelectedIndex = 0;
                cboTranSteelStrength.SelectedIndex = 0;
            }

            isUpdating = false;
        }

        private void cboCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only on user changes, not while RefreshSteelSelections or another refresh is
            // selecting the code.
            if (!isUpdating)
            {
                UpdateSteelForCode(cboCode.Text, rdoTranRibbed.Checked, rdoLongRibbed.Checked);
                // The mapping dialog is rebuilt and refilled for the new code; it must already
                // exist from LoadFromExtension.
                mappingForm.SetDialog();
                mappingForm.SetData();
            }
        }

        private void cboLongSteel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                // Set so that the strength selection made below does not start the strength
                // handler and map back to a name.
                isUpdating = true;

                double longSteel = 0;
                string activeCode = extension.RobotApp.Project.Preferences.GetActiveCode( IRobotCodeType.I_CT_RC_REAL_REINF );

                // In unsupported versions with PN-B-03264 (2002), each name maps to a fixed
                // strength. The listed A-II names give 310000000, the listed A-III names give
                // 350000000, and any other ribbed name gives 420000000. Plain A-0 (St0S) gives
                // 190000000, and other plain names give 210000000.
                if (isRobotVersionSupported == false)
                {
                    if (activeCode == "PN-B-03264 (2002)")
                    {
                        if (rdoLongRibbed.Checked)
                        {
                            switch (cboLongSteel.Text)
                            {
                                case "A-II (20G2Y)":
                                case "A-II (St50B)":
                                case "A-II (18G2)":
                                    longSteel = 310000000;
                                    break;
                                case "A-III (RB 400 W)":
                                case "A-III (RB 400)":
                                case "A-III (35G2Y)":
                                case "A-III (25G2S)":
                                case "A-III (34GS)":
                                    longSteel = 350000000;
                                    break;
                                default:
                                    longSteel = 420000000;
                                    break;
                            }
                        }
                        else
                        {
                            switch (cboLongSteel.Text)
                            {
                                case "A-0 (St0S)":
                                    longSteel = 190000000;
                                    break;
                                default:
                                    longSteel = 210000000;
                                    break;
                            }
                        }

                        int index = 0;
                        // The value is formatted exactly as the strength list shows it and the
                        // entry with equal text is selected; if no entry matches, the selection is
                        // unchanged.
                        string str = extension.FormatBaseValue(longSteel, RobotDesignExtension.UnitKind.Stress, true);
                        foreach (string item in cboLongSteelStrength.Items)
                        {
                            if (item == str)
                            {
                                cboLongSteelStrength.SelectedIndex = index;
                                break;
                            }
                            ++index;
                        }
                    }
                    else if (activeCode == "PN-84/B-03264")
                    {
                        // PN-84/B-03264 uses the same lookup, except that only A-III (34GS) among
                        // the A-III names gives 350000000 and every other ribbed name gives
                        // 400000000.
                        if (rdoLongRibbed.Checked)
                        {
                            switch (cboLongSteel.Text)
                            {
                                case "A-II (20G2Y)":
                                case "A-II (St50B)":
                                case "A-II (18G2)":
                                    longSteel = 310000000;
                                    break;
                                case "A-III (34GS)":
                                    longSteel = 350000000;
                                    break;
                                default:
                                    longSteel = 400000000;
                                    break;
                            }
                        }
                        else
                        {
                            switch (cboLongSteel.Text)
                            {
                                case "A-0 (St0S)":
                                    longSteel = 190000000;
                                    break;
                                default:
                                    longSteel = 210000000;
                                    break;
                            }
                        }

                        int index = 0;
                        string str = extension.FormatBaseValue(longSteel, RobotDesignExtension.UnitKind.Stress, true);
                        foreach (string item in cboLongSteelStrength.Items)
                        {
                            if (item == str)
                            {
                                cboLongSteelStrength.SelectedIndex = index;
                                break;
                            }
                            ++index;
                        }
                    }
                    else
                    {
                        // Other codes pair by position: the strength at the name's index, or the
                        // last strength when that index lies beyond the strength list. For
                        // example, name index 4 with 4 strengths selects index 3.
                        int index = cboLongSteel.SelectedIndex;
                        if (index < cboLongSteelStrength.Items.Count)
                        {
                            cboLongSteelStrength.SelectedIndex = index;
                        }
                        else
                        {
                            cboLongSteelStrength.SelectedIndex = cboLongSteelStrength.Items.Count - 1;
                        }
                    }
                }
                else
                {
                    // Supported versions pair by position in the same way.
                    int index = cboLongSteel.SelectedIndex;
                    if (index < cboLongSteelStrength.Items.Count)
                    {
                        cboLongSteelStrength.SelectedIndex = index;
                    }
                    else
                    {
                        cboLongSteelStrength.SelectedIndex = cboLongSteelStrength.Items.Count - 1;
                    }
                }

                isUpdating = false;
            }
        }

        private void cboLongSteelStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                // Only unsupported versions react, because those versions write names to the
                // project in SetData. In supported versions the name is left as it is.
                if (!isRobotVersionSupported)
                {
                    string steelName = "";
                    string activeCode = extension.RobotApp.Project.Preferences.GetActiveCode( IRobotCodeType.I_CT_RC_REAL_REINF );
                    double tranSteel = 0;
                    // The number is recovered from the display text by removing the trailing space
                    // and unit name, parsing with the current culture and converting to base
                    // units. Text without that suffix, or text that does not parse, leaves the
                    // value 0.
                    string unit = " " + extension.GetDisplayName(RobotDesignExtension.UnitKind.Stress);
                    string s = cboLongSteelStrength.Text;
                    if (s.EndsWith(unit))
                    {
                        s = s.Substring(0, s.Length - unit.Length);
                        double.TryParse(s, out tranSteel);
                        tranSteel = extension.ToBaseUnits(tranSteel, RobotDesignExtension.UnitKind.Stress);
                    }

                    // Names are chosen with a tolerance of 1000000 base units. Ribbed near
                    // 310000000 gives A-II (18G2), near 350000000 gives A-III (34GS), and anything
                    // else gives A-IIIN (20G2VY). Plain near 190000000 gives A-0 (St0S), and
                    // anything else gives A-I (St3SX). A 0 from unparsed text therefore lands on
                    // A-IIIN (20G2VY) or A-I (St3SX).
                    if (activeCode == "PN-B-03264 (2002)" || activeCode == "PN-84/B-03264")
                    {
                        if (rdoLongRibbed.Checked)
                        {
                            if (System.Math.Abs(tranSteel - 310000000) < 1000000)
                            {
                                steelName = "A-II (18G2)";
                            }
                            else if (System.Math.Abs(tranSteel - 350000000) < 1000000)
                            {
                                steelName = "A-III (34GS)";
                            }
                            else
                            {
                                steelName = "A-IIIN (20G2VY)";
                            }
                        }
                        else
                        {
                            if (System.Math.Abs(tranSteel - 190000000) < 1000000)
                            {
                                steelName = "A-0 (St0S)";
                            }
                            else
                            {
                                steelName = "A-I (St3SX)";
                            }
                        }

                        if (steelName != "")
                        {
                            int index = 0;
                            // Set so that the name selection does not start the name handler and
                            // map back to a strength.
                            isUpdating = true;
                            foreach (string item in cboLongSteel.Items)
                            {
                                if (item == steelName)
                                {
                                    cboLongSteel.SelectedIndex = index;
                                    break;
                                }
                                ++index;
                            }
                            isUpdating = false;
                        }
                    }
                    else
                    {
                        // Other codes select the name at the strength's position, falling back to
                        // the last name when the index lies beyond the name list.
                        int index = cboLongSteelStrength.SelectedIndex;
                        if (index < cboLongSteel.Items.Count)
                        {
                            cboLongSteel.SelectedIndex = index;
                        }
                        else
                        {
                            cboLongSteel.SelectedIndex = cboLongSteel.Items.Count - 1;
                        }
                    }
                }
            }
        }

        private void cboTranSteelStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                // Transversal counterpart of the longitudinal strength handler, with the same
                // parsing, tolerance and name table, applied to the transversal combos and
                // rdoTranRibbed; here the parsed value is held in longSteel.
                if (!isRobotVersionSupported)
                {
                    string steelName = "";
                    string activeCode = extension.RobotApp.Project.Preferences.GetActiveCode( IRobotCodeType.I_CT_RC_REAL_REINF );
                    double longSteel = 0;
                    string unit = " " + extension.GetDisplayName(RobotDesignExtension.UnitKind.Stress);
                    string s = cboTranSteelStrength.Text;
                    if (s.EndsWith(unit))
                    {
                        s = s.Substring(0, s.Length - unit.Length);
                        double.TryParse(s, out longSteel);
                        longSteel = extension.ToBaseUnits(longSteel, RobotDesignExtension.UnitKind.Stress);
                    }

                    if (activeCode == "PN-B-03264 (2002)" || activeCode == "PN-84/B-03264")
                    {
                        if (rdoTranRibbed.Checked)
                        {
                            if (System.Math.Abs(longSteel - 310000000) < 1000000)
                            {
                                steelName = "A-II (18G2)";
                            }
                            else if (System.Math.Abs(longSteel - 350000000) < 1000000)
                            {
                                steelName = "A-III (34GS)";
                            }
                            else
                            {
                                steelName = "A-IIIN (20G2VY)";
                            }
                        }
                        else
                        {
                            if (System.Math.Abs(longSteel - 190000000) < 1000000)
                            {
                                steelName = "A-0 (St0S)";
                            }
                            else
                            {
                                steelName = "A-I (St3SX)";
                            }
                        }

                        if (steelName != "")
                        {
                            int index = 0;
                            isUpdating = true;
                            foreach (string item in cboTranSteel.Items)
                            {
                                if (item == steelName)
                                {
                                    cboTranSteel.SelectedIndex = index;
                                    break;
                                }
                                ++index;
                            }
                            isUpdating = false;
                        }
                    }
                    else
                    {
                        int index = cboTranSteelStrength.SelectedIndex;
                        if (index < cboTranSteel.Items.Count)
                        {
                            cboTranSteel.SelectedIndex = index;
                        }
                        else
                        {
                            cboTranSteel.SelectedIndex = cboTranSteel.Items.Count - 1;
                        }
                    }

                }
            }
        }

        private void rdoLongPlain_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                if (rdoLongPlain.Checked)
                {
                    // Acts only on a user check, and only once some component has been cached,
                    // because it reads steel through GetBeam, GetFoot or GetColumn without
                    // fetching.
                    if (beam != null || column != null || foot != null)
                    {
                        isUpdating = true;

                        RCSteel steel;
                        switch (extension.RequestedProjectType)
                        {
                            case ElementKind.Beam:
                                steel = (RCSteel)GetBeam().Steel;
                                break;
                            case ElementKind.Foot:
                                steel = (RCSteel)GetFoot().Steel;
                                break;
                            default:
                                steel = (RCSteel)GetColumn().Steel;
                                break;
                        }

                        // The longitudinal lists are refilled with plain steel in the order the
                        // steel object returns them.
                        RCSteelNames names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);
                        RCSteelStrengths strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
                        cboLongSteel.Items.Clear();
                        foreach (string item in names)
                        {
                            cboLongSteel.Items.Add(item);
                        }

                        // The first name and the first strength are selected while isUpdating is
                        // set, so the name handler does not reselect the strength.
                        cboLongSteel.SelectedIndex = 0;

                        cboLongSteelStrength.Items.Clear();
                        foreach (double item in strengths)
                        {
                            cboLongSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
                        }

                        cboLongSteelStrength.SelectedIndex = 0;

                        isUpdating = false;
                    }
                }
            }
        }

        private void rdoLongRibbed_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                if (rdoLongRibbed.Checked)
                {
                    // Same as the plain longitudinal handler, but refills the longitudinal lists
                    // with ribbed steel and selects the first entry of each.
                    if (beam != null || column != null || foot != null)
                    {
                        isUpdating = true;

                        RCSteel steel;
                        switch (extension.RequestedProjectType)
                        {
                            case ElementKind.Beam:
                                steel = (RCSteel)GetBeam().Steel;
                                break;
                            case ElementKind.Foot:
                                steel = (RCSteel)GetFoot().Steel;
                                break;
                            default:
                                steel = (RCSteel)GetColumn().Steel;
                                break;
                        }

                        RCSteelNames names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_RIBBED);
                        RCSteelStrengths strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
                        cboLongSteel.Items.Clear();
                        foreach (string item in names)
                        {
                            cboLongSteel.Items.Add(item);
                        }

                        cboLongSteel.SelectedIndex = 0;

                        cboLongSteelStrength.Items.Clear();
                        foreach (double item in strengths)
                        {
                            cboLongSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
                        }

                        cboLongSteelStrength.SelectedIndex = 0;

                        isUpdating = false;
                    }
                }
            }
        }

        private void rdoTranRibbed_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                if( rdoTranRibbed.Checked )
                {
                    // Transversal counterpart: refills the transversal name and strength lists
                    // with ribbed steel and selects the first entry of each, under the same cache
                    // and guard conditions.
                    if (beam != null || column != null || foot != null)
                    {
                        isUpdating = true;

                        RCSteel steel;
                        switch (extension.RequestedProjectType)
                        {
                            case ElementKind.Beam:
                                steel = (RCSteel)GetBeam().Steel;
                                break;
                            case ElementKind.Foot:
                                steel = (RCSteel)GetFoot().Steel;
                                break;
                            default:
                                steel = (RCSteel)GetColumn().Steel;
                                break;
                        }

                        RCSteelNames names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_RIBBED);
                        RCSteelStrengths strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_RIBBED);
                        cboTranSteel.Items.Clear();
                        foreach (string item in names)
                        {
                            cboTranSteel.Items.Add(item);
                        }

                        cboTranSteel.SelectedIndex = 0;

                        cboTranSteelStrength.Items.Clear();
                        foreach (double item in strengths)
                        {
                            cboTranSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
                        }

                        cboTranSteelStrength.SelectedIndex = 0;

                        isUpdating = false;
                    }
                }
            }
        }

        private void rdoTranPlain_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                if (rdoTranPlain.Checked)
                {
                    // Refills the transversal lists with plain steel and selects the first entry
                    // of each, under the same cache and guard conditions.
                    if (beam != null || column != null || foot != null)
                    {
                        isUpdating = true;

                        RCSteel steel;
                        switch (extension.RequestedProjectType)
                        {
                            case ElementKind.Beam:
                                steel = (RCSteel)GetBeam().Steel;
                                break;
                            case ElementKind.Foot:
                                steel = (RCSteel)GetFoot().Steel;
                                break;
                            default:
                                steel = (RCSteel)GetColumn().Steel;
                                break;
                        }

                        RCSteelNames names = steel.get_AvailableNames(IRCSteelSurface.I_RCSS_PLAIN);
                        RCSteelStrengths strengths = steel.get_AvailableStrengths(IRCSteelSurface.I_RCSS_PLAIN);
                        cboTranSteel.Items.Clear();
                        foreach (string item in names)
                        {
                            cboTranSteel.Items.Add(item);
                        }

                        cboTranSteel.SelectedIndex = 0;

                        cboTranSteelStrength.Items.Clear();
                        foreach (double item in strengths)
                        {
                            cboTranSteelStrength.Items.Add(extension.FormatBaseValue(item, RobotDesignExtension.UnitKind.Stress, true));
                        }

                        cboTranSteelStrength.SelectedIndex = 0;

                        isUpdating = false;
                    }
                }
            }
        }

        private void cboTranSteel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                // Transversal counterpart of the longitudinal name handler. It uses the same PN
                // name-to-strength tables, the same lookup by formatted text and the same pairing
                // by position otherwise, applied to the transversal combos.
                isUpdating = true;

                double tranSteel = 0;
                string activeCode = extension.RobotApp.Project.Preferences.GetActiveCode( IRobotCodeType.I_CT_RC_REAL_REINF );

                if (isRobotVersionSupported == false)
                {
                    if (activeCode == "PN-B-03264 (2002)")
                    {
                        if (rdoTranRibbed.Checked)
                        {
                            switch (cboTranSteel.Text)
                            {
                                case "A-II (20G2Y)":
                                case "A-II (St50B)":
                                case "A-II (18G2)":
                                    tranSteel = 310000000;
                                    break;
                                case "A-III (RB 400 W)":
                                case "A-III (RB 400)":
                                case "A-III (35G2Y)":
                                case "A-III (25G2S)":
                                case "A-III (34GS)":
                                    tranSteel = 350000000;
                                    break;
                                default:
                                    tranSteel = 420000000;
                                    break;
                            }
                        }
                        else
                        {
                            switch (cboTranSteel.Text)
                            {
                                case "A-0 (St0S)":
                                    tranSteel = 190000000;
                                    break;
                                default:
                                    tranSteel = 210000000;
                                    break;
                            }
                        }

                        int index = 0;
                        // For example, ribbed A-III (34GS) under PN-B-03264 (2002) gives
                        // 350000000. FormatBaseValue turns it into display text, and the strength
                        // entry with equal text, if any, is selected.
                        string str = extension.FormatBaseValue(tranSteel, RobotDesignExtension.UnitKind.Stress, true);
                        foreach (string item in cboTranSteelStrength.Items)
                        {
                            if (item == str)
                            {
                                cboTranSteelStrength.SelectedIndex = index;
                                break;
                            }
                            ++index;
                        }
                    }
                    else if (activeCode == "PN-84/B-03264")
                    {
                        if (rdoTranRibbed.Checked)
                        {
                            switch (cboTranSteel.Text)
                            {
                                case "A-II (20G2Y)":
                                case "A-II (St50B)":
                                case "A-II (18G2)":
                                    tranSteel = 310000000;
                                    break;
                                case "A-III (34GS)":
                                    tranSteel = 350000000;
                                    break;
                                default:
                                    tranSteel = 400000000;
                                    break;
                            }
                        }
                        else
                        {
                            switch (cboTranSteel.Text)
                            {
                                case "A-0 (St0S)":
                                    tranSteel = 190000000;
                                    break;
                                default:
                                    tranSteel = 210000000;
                                    break;
                            }
                        }

                        int index = 0;
                        string str = extension.FormatBaseValue(tranSteel, RobotDesignExtension.UnitKind.Stress, true);
                        foreach (string item in cboTranSteelStrength.Items)
                        {
                            if (item == str)
                            {
                                cboTranSteelStrength.SelectedIndex = index;
                                break;
                            }
                            ++index;
                        }
                    }
                    else
                    {
                        // Other codes pair by position, falling back to the last strength when the
                        // name index lies beyond the strength list.
                        int index = cboTranSteel.SelectedIndex;
                        if (index < cboTranSteelStrength.Items.Count)
                        {
                            cboTranSteelStrength.SelectedIndex = index;
                        }
                        else
                        {
                            cboTranSteelStrength.SelectedIndex = cboTranSteelStrength.Items.Count - 1;
                        }
                    }
                }
                else
                {
                    int index = cboTranSteel.SelectedIndex;
                    if (index < cboTranSteelStrength.Items.Count)
                    {
                        cboTranSteelStrength.SelectedIndex = index;
                    }
                    else
                    {
                        cboTranSteelStrength.SelectedIndex = cboTranSteelStrength.Items.Count - 1;
                    }
                }

                // Released at the end, so later user changes are handled again.
                isUpdating = false;
            }
        }
        #endregion Controls Events
    }

}
