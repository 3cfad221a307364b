/*
 * Edits the welded fabric reinforcement for the two faces of a retaining wall: a shared cover,
 * three bound length fields per face, an enable check box, a two-way layout choice and a count.
 * UpdateGui pulls the wall's StarterBars record into the controls while isRefreshing mutes the
 * cover handlers. The cover handlers then keep activeCover current as the user picks or types.
 * UpdateDatabase writes everything back and does nothing until UpdateGui has run, because it needs
 * the data and binding that UpdateGui creates. The remaining private helpers recursively enable,
 * disable or recolour nested controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Drawing.Styles;
using CoverSpecs;
using REX.DReinfRetainingWall.Resources.Images;

/// <summary>
/// Data control for the welded fabric reinforcement of the retaining wall
/// </summary>
internal class MaterialsPanel : REX.Common.REXExtensionControl
{
    #region Fields
    /// <summary>
    /// Container for designer components; Dispose releases it only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.PictureBox picRnfFabric;
    private System.Windows.Forms.GroupBox grpRnfFabric;
    private Autodesk.REX.Controls.REXComboBox editRnfFabricCover;
    private System.Windows.Forms.Label lblRnfFabricCover;
    private System.Windows.Forms.GroupBox grpRnfFabricRight;
    private System.Windows.Forms.NumericUpDown updnRnfFabricRightCount;
    private System.Windows.Forms.Label lblRnfFabricRightCount;
    private System.Windows.Forms.RadioButton rdoRnfFabricRightL2;
    private System.Windows.Forms.RadioButton rdoRnfFabricRightL1;
    private System.Windows.Forms.Label lblRnfFabricRightL2;
    private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfFabricRightL2;
    private System.Windows.Forms.Label lblRnfFabricRightL1;
    private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfFabricRightL1;
    private System.Windows.Forms.Label lblRnfFabricRightBentEdge;
    private System.Windows.Forms.CheckBox chkRnfFabricRight;
    private System.Windows.Forms.Label lblRnfFabricRightLapSplice;
    private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfFabricRightLapSplice;
    private System.Windows.Forms.Label lblRnfFabricRightMat;
    private System.Windows.Forms.Label lblRnfFabricRight;
    private System.Windows.Forms.ComboBox cboRnfFabricRightMat;
    private System.Windows.Forms.ComboBox cboRnfFabricRight;
    private System.Windows.Forms.GroupBox grpRnfFabricLeft;
    private System.Windows.Forms.NumericUpDown updnRnfFabricLeftCount;
    private System.Windows.Forms.Label lblRnfFabricLeftCount;
    private System.Windows.Forms.RadioButton rdoRnfFabricLeftL2;
    private System.Windows.Forms.RadioButton rdoRnfFabricLeftL1;
    private System.Windows.Forms.Label lblRnfFabricLeftL2;
    private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfFabricLeftL2;
    private System.Windows.Forms.Label lblRnfFabricLeftL1;
    private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfFabricLeftL1;
    private System.Windows.Forms.Label lblRnfFabricLeftBentEdge;
    private System.Windows.Forms.CheckBox chkRnfFabricLeft;
    private System.Windows.Forms.Label lblRnfFabricLeftLapSplice;
    private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfFabricLeftLapSplice;
    private System.Windows.Forms.Label lblRnfFabricLeftMat;
    private System.Windows.Forms.Label lblRnfFabricLeft;
    private System.Windows.Forms.ComboBox cboRnfFabricLeftMat;
    private System.Windows.Forms.ComboBox cboRnfFabricLeft;
    private System.Windows.Forms.Label lblRnfVerCoverDesc;

    /// <summary>
    /// True only while UpdateGui runs, so cover events raised by filling the combo or setting its
    /// value do not overwrite activeCover.
    /// </summary>
    private bool isRefreshing = false;
    /// <summary>
    /// Set in UpdateGui for one product type; when true the cover is a typed number in the combo's
    /// inner edit box, otherwise a catalog selection.
    /// </summary>
    private bool isTextBoxMode; // TextBoxMode flag

    /// <summary>
    /// Typed view of ThisExtension, set once in the constructor and used for data, units and
    /// product type.
    /// </summary>
    RetainingWallExtension extension = default(RetainingWallExtension);

    // Wall data
    private WallData data = default(WallData);
    /// <summary>
    /// Maps the six length edit boxes to numeric values; UpdateGui replaces it on every call.
    /// </summary>
    private BindingHelper binding = default(BindingHelper);

    // Selected cover
    private CoverSpec activeCover = default(CoverSpec);

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="MaterialsPanel"/> class.
    /// </summary>
    /// <param name="Ext">The extension.</param>
    public MaterialsPanel(REX.Common.REXExtension Ext)
        : base(Ext)
    {
        // An extension of any other type makes this cast throw InvalidCastException, so the panel
        // can only be hosted by a retaining-wall extension.
        extension = (RetainingWallExtension)ThisExtension;

        // Must precede the next line, because editRnfFabricCover is created here.
        InitializeComponent();

        //  to make number on right side
        editRnfFabricCover.EditBox.TextAlign = HorizontalAlignment.Right;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on an explicit Dispose, not from a finalizer; the
        // base class is always called.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds both face groups and the cover group, applies the localized resources and wires the
    /// two cover events; from here on those handlers fire, which is why they check isRefreshing.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialsPanel));
        this.grpRnfFabric = new System.Windows.Forms.GroupBox();
        this.lblRnfVerCoverDesc = new System.Windows.Forms.Label();
        this.editRnfFabricCover = new Autodesk.REX.Controls.REXComboBox();
        this.lblRnfFabricCover = new System.Windows.Forms.Label();
        this.picRnfFabric = new System.Windows.Forms.PictureBox();
        this.grpRnfFabricRight = new System.Windows.Forms.GroupBox();
        this.updnRnfFabricRightCount = new System.Windows.Forms.NumericUpDown();
        this.lblRnfFabricRightCount = new System.Windows.Forms.Label();
        this.rdoRnfFabricRightL2 = new System.Windows.Forms.RadioButton();
        this.rdoRnfFabricRightL1 = new System.Windows.Forms.RadioButton();
        this.lblRnfFabricRightL2 = new System.Windows.Forms.Label();
        this.editRnfFabricRightL2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.lblRnfFabricRightL1 = new System.Windows.Forms.Label();
        this.editRnfFabricRightL1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.lblRnfFabricRightBentEdge = new System.Windows.Forms.Label();
        this.chkRnfFabricRight = new System.Windows.Forms.CheckBox();
        this.lblRnfFabricRightLapSplice = new System.Windows.Forms.Label();
        this.editRnfFabricRightLapSplice = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.lblRnfFabricRightMat = new System.Windows.Forms.Label();
        this.lblRnfFabricRight = new System.Windows.Forms.Label();
        this.cboRnfFabricRightMat = new System.Windows.Forms.ComboBox();
        this.cboRnfFabricRight = new System.Windows.Forms.ComboBox();
        this.grpRnfFabricLeft = new System.Windows.Forms.GroupBox();
        this.updnRnfFabricLeftCount = new System.Windows.Forms.NumericUpDown();
        this.lblRnfFabricLeftCount = new System.Windows.Forms.Label();
        this.rdoRnfFabricLeftL2 = new System.Windows.Forms.RadioButton();
        this.rdoRnfFabricLeftL1 = new System.Windows.Forms.RadioButton();
        this.lblRnfFabricLeftL2 = new System.Windows.Forms.Label();
        this.editRnfFabricLeftL2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.lblRnfFabricLeftL1 = new System.Windows.Forms.Label();
        this.editRnfFabricLeftL1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.lblRnfFabricLeftBentEdge = new System.Windows.Forms.Label();
        this.chkRnfFabricLeft = new System.Windows.Forms.CheckBox();
        this.lblRnfFabricLeftLapSplice = new System.Windows.Forms.Label();
        this.editRnfFabricLeftLapSplice = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.lblRnfFabricLeftMat = new System.Windows.Forms.Label();
        this.lblRnfFabricLeft = new System.Windows.Forms.Label();
        this.cboRnfFabricLeftMat = new System.Windows.Forms.ComboBox();
        this.cboRnfFabricLeft = new System.Windows.Forms.ComboBox();
        this.grpRnfFabric.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picRnfFabric)).BeginInit();
        this.grpRnfFabricRight.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.updnRnfFabricRightCount)).BeginInit();
        this.grpRnfFabricLeft.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.updnRnfFabricLeftCount)).BeginInit();
        this.SuspendLayout();
        // 
        // grpRnfFabric
        // 
        this.grpRnfFabric.Controls.Add(this.lblRnfVerCoverDesc);
        this.grpRnfFabric.Controls.Add(this.editRnfFabricCover);
        this.grpRnfFabric.Controls.Add(this.lblRnfFabricCover);
        resources.ApplyResources(this.grpRnfFabric, "grpRnfFabric");
        this.grpRnfFabric.Name = "grpRnfFabric";
        this.grpRnfFabric.TabStop = false;
        // 
        // lblRnfVerCoverDesc
        // 
        resources.ApplyResources(this.lblRnfVerCoverDesc, "lblRnfVerCoverDesc");
        this.lblRnfVerCoverDesc.Name = "lblRnfVerCoverDesc";
        // 
        // editRnfFabricCover
        // 
        this.editRnfFabricCover.BackColor = System.Drawing.Color.LightCoral;
        this.editRnfFabricCover.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricCover.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricCover.Complex = false;
        this.editRnfFabricCover.ComplexSpaceSeparator = false;
        this.editRnfFabricCover.ComplexUnitOnEnd = false;
        this.editRnfFabricCover.CorrectValue = "";
        this.editRnfFabricCover.DataType = default(Autodesk.REX.Controls.Common.EControlType);
        this.editRnfFabricCover.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.editRnfFabricCover.DropDownWidthLimit = 400;
        this.editRnfFabricCover.Epsilon = 0D;
        this.editRnfFabricCover.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricCover, "editRnfFabricCover");
        this.editRnfFabricCover.MaxTokens = 0;
        this.editRnfFabricCover.MinTokens = 0;
        this.editRnfFabricCover.Name = "editRnfFabricCover";
        this.editRnfFabricCover.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.NoChange;
        this.editRnfFabricCover.OriginalTextOnEnter = false;
        this.editRnfFabricCover.RangeMax = 0D;
        this.editRnfFabricCover.RangeMin = 0D;
        this.editRnfFabricCover.RememberCorrect = true;
        this.editRnfFabricCover.RoundingFractional = default(Autodesk.REX.Controls.Common.EFractialRound);
        this.editRnfFabricCover.RoundingIncrement = 0.01D;
        this.editRnfFabricCover.Separator = ".";
        this.editRnfFabricCover.Tag = "UC_SectionDim";
        this.editRnfFabricCover.TextBoxMode = false;
        this.editRnfFabricCover.SelectedIndexChanged += new System.EventHandler(this.OnCoverSelectedIndexChanged);
        this.editRnfFabricCover.TextChanged += new System.EventHandler(this.OnCoverTextChanged);
        // 
        // lblRnfFabricCover
        // 
        resources.ApplyResources(this.lblRnfFabricCover, "lblRnfFabricCover");
        this.lblRnfFabricCover.Name = "lblRnfFabricCover";
        // 
        // picRnfFabric
        // 
        this.picRnfFabric.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.picRnfFabric, "picRnfFabric");
        this.picRnfFabric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.picRnfFabric.InitialImage = null;
        this.picRnfFabric.Name = "picRnfFabric";
        this.picRnfFabric.TabStop = false;
        // 
        // grpRnfFabricRight
        // 
        resources.ApplyResources(this.grpRnfFabricRight, "grpRnfFabricRight");
        this.grpRnfFabricRight.Controls.Add(this.updnRnfFabricRightCount);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRightCount);
        this.grpRnfFabricRight.Controls.Add(this.rdoRnfFabricRightL2);
        this.grpRnfFabricRight.Controls.Add(this.rdoRnfFabricRightL1);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRightL2);
        this.grpRnfFabricRight.Controls.Add(this.editRnfFabricRightL2);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRightL1);
        this.grpRnfFabricRight.Controls.Add(this.editRnfFabricRightL1);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRightBentEdge);
        this.grpRnfFabricRight.Controls.Add(this.chkRnfFabricRight);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRightLapSplice);
        this.grpRnfFabricRight.Controls.Add(this.editRnfFabricRightLapSplice);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRightMat);
        this.grpRnfFabricRight.Controls.Add(this.lblRnfFabricRight);
        this.grpRnfFabricRight.Controls.Add(this.cboRnfFabricRightMat);
        this.grpRnfFabricRight.Controls.Add(this.cboRnfFabricRight);
        this.grpRnfFabricRight.Name = "grpRnfFabricRight";
        this.grpRnfFabricRight.TabStop = false;
        // 
        // updnRnfFabricRightCount
        // 
        resources.ApplyResources(this.updnRnfFabricRightCount, "updnRnfFabricRightCount");
        this.updnRnfFabricRightCount.BackColor = System.Drawing.SystemColors.Window;
        this.updnRnfFabricRightCount.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        this.updnRnfFabricRightCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.updnRnfFabricRightCount.Name = "updnRnfFabricRightCount";
        this.updnRnfFabricRightCount.ReadOnly = true;
        this.updnRnfFabricRightCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRnfFabricRightCount
        // 
        resources.ApplyResources(this.lblRnfFabricRightCount, "lblRnfFabricRightCount");
        this.lblRnfFabricRightCount.Name = "lblRnfFabricRightCount";
        // 
        // rdoRnfFabricRightL2
        // 
        resources.ApplyResources(this.rdoRnfFabricRightL2, "rdoRnfFabricRightL2");
        this.rdoRnfFabricRightL2.Name = "rdoRnfFabricRightL2";
        this.rdoRnfFabricRightL2.TabStop = true;
        this.rdoRnfFabricRightL2.UseVisualStyleBackColor = true;
        // 
        // rdoRnfFabricRightL1
        // 
        resources.ApplyResources(this.rdoRnfFabricRightL1, "rdoRnfFabricRightL1");
        this.rdoRnfFabricRightL1.Name = "rdoRnfFabricRightL1";
        this.rdoRnfFabricRightL1.TabStop = true;
        this.rdoRnfFabricRightL1.UseVisualStyleBackColor = true;
        // 
        // lblRnfFabricRightL2
        // 
        resources.ApplyResources(this.lblRnfFabricRightL2, "lblRnfFabricRightL2");
        this.lblRnfFabricRightL2.Name = "lblRnfFabricRightL2";
        this.lblRnfFabricRightL2.Tag = "editBox13";
        // 
        // editRnfFabricRightL2
        // 
        this.editRnfFabricRightL2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricRightL2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricRightL2.CorrectValue = "";
        this.editRnfFabricRightL2.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
        this.editRnfFabricRightL2.Epsilon = 0D;
        this.editRnfFabricRightL2.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricRightL2, "editRnfFabricRightL2");
        this.editRnfFabricRightL2.Name = "editRnfFabricRightL2";
        this.editRnfFabricRightL2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
        this.editRnfFabricRightL2.RangeMax = 0D;
        this.editRnfFabricRightL2.RangeMin = 0D;
        this.editRnfFabricRightL2.RememberCorrect = false;
        this.editRnfFabricRightL2.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
        this.editRnfFabricRightL2.RoundingIncrement = 0.01D;
        this.editRnfFabricRightL2.Separator = ".";
        this.editRnfFabricRightL2.Tag = "UC_SectionDim";
        // 
        // lblRnfFabricRightL1
        // 
        resources.ApplyResources(this.lblRnfFabricRightL1, "lblRnfFabricRightL1");
        this.lblRnfFabricRightL1.Name = "lblRnfFabricRightL1";
        this.lblRnfFabricRightL1.Tag = "editBox13";
        // 
        // editRnfFabricRightL1
        // 
        this.editRnfFabricRightL1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricRightL1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricRightL1.CorrectValue = "";
        this.editRnfFabricRightL1.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
        this.editRnfFabricRightL1.Epsilon = 0D;
        this.editRnfFabricRightL1.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricRightL1, "editRnfFabricRightL1");
        this.editRnfFabricRightL1.Name = "editRnfFabricRightL1";
        this.editRnfFabricRightL1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
        this.editRnfFabricRightL1.RangeMax = 0D;
        this.editRnfFabricRightL1.RangeMin = 0D;
        this.editRnfFabricRightL1.RememberCorrect = false;
        this.editRnfFabricRightL1.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
        this.editRnfFabricRightL1.RoundingIncrement = 0.01D;
        this.editRnfFabricRightL1.Separator = ".";
        this.editRnfFabricRightL1.Tag = "UC_SectionDim";
        // 
        // lblRnfFabricRightBentEdge
        // 
        resources.ApplyResources(this.lblRnfFabricRightBentEdge, "lblRnfFabricRightBentEdge");
        this.lblRnfFabricRightBentEdge.Name = "lblRnfFabricRightBentEdge";
        // 
        // chkRnfFabricRight
        // 
        resources.ApplyResources(this.chkRnfFabricRight, "chkRnfFabricRight");
        this.chkRnfFabricRight.Checked = true;
        this.chkRnfFabricRight.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkRnfFabricRight.Name = "chkRnfFabricRight";
        this.chkRnfFabricRight.UseVisualStyleBackColor = true;
        // 
        // lblRnfFabricRightLapSplice
        // 
        resources.ApplyResources(this.lblRnfFabricRightLapSplice, "lblRnfFabricRightLapSplice");
        this.lblRnfFabricRightLapSplice.Name = "lblRnfFabricRightLapSplice";
        this.lblRnfFabricRightLapSplice.Tag = "editBox13";
        // 
        // editRnfFabricRightLapSplice
        // 
        this.editRnfFabricRightLapSplice.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricRightLapSplice.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricRightLapSplice.CorrectValue = "";
        this.editRnfFabricRightLapSplice.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
        this.editRnfFabricRightLapSplice.Epsilon = 0D;
        this.editRnfFabricRightLapSplice.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricRightLapSplice, "editRnfFabricRightLapSplice");
        this.editRnfFabricRightLapSplice.Name = "editRnfFabricRightLapSplice";
        this.editRnfFabricRightLapSplice.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
        this.editRnfFabricRightLapSplice.RangeMax = 0D;
        this.editRnfFabricRightLapSplice.RangeMin = 0D;
        this.editRnfFabricRightLapSplice.RememberCorrect = false;
        this.editRnfFabricRightLapSplice.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
        this.editRnfFabricRightLapSplice.RoundingIncrement = 0.01D;
        this.editRnfFabricRightLapSplice.Separator = ".";
        this.editRnfFabricRightLapSplice.Tag = "UC_SectionDim";
        // 
        // lblRnfFabricRightMat
        // 
        resources.ApplyResources(this.lblRnfFabricRightMat, "lblRnfFabricRightMat");
        this.lblRnfFabricRightMat.Name = "lblRnfFabricRightMat";
        // 
        // lblRnfFabricRight
        // 
        resources.ApplyResources(this.lblRnfFabricRight, "lblRnfFabricRight");
        this.lblRnfFabricRight.Name = "lblRnfFabricRight";
        // 
        // cboRnfFabricRightMat
        // 
        this.cboRnfFabricRightMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboRnfFabricRightMat.FormattingEnabled = true;
        resources.ApplyResources(this.cboRnfFabricRightMat, "cboRnfFabricRightMat");
        this.cboRnfFabricRightMat.Name = "cboRnfFabricRightMat";
        this.cboRnfFabricRightMat.Tag = "Material";
        // 
        // cboRnfFabricRight
        // 
        this.cboRnfFabricRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboRnfFabricRight.FormattingEnabled = true;
        resources.ApplyResources(this.cboRnfFabricRight, "cboRnfFabricRight");
        this.cboRnfFabricRight.Name = "cboRnfFabricRight";
        // 
        // grpRnfFabricLeft
        // 
        resources.ApplyResources(this.grpRnfFabricLeft, "grpRnfFabricLeft");
        this.grpRnfFabricLeft.Controls.Add(this.updnRnfFabricLeftCount);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeftCount);
        this.grpRnfFabricLeft.Controls.Add(this.rdoRnfFabricLeftL2);
        this.grpRnfFabricLeft.Controls.Add(this.rdoRnfFabricLeftL1);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeftL2);
        this.grpRnfFabricLeft.Controls.Add(this.editRnfFabricLeftL2);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeftL1);
        this.grpRnfFabricLeft.Controls.Add(this.editRnfFabricLeftL1);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeftBentEdge);
        this.grpRnfFabricLeft.Controls.Add(this.chkRnfFabricLeft);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeftLapSplice);
        this.grpRnfFabricLeft.Controls.Add(this.editRnfFabricLeftLapSplice);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeftMat);
        this.grpRnfFabricLeft.Controls.Add(this.lblRnfFabricLeft);
        this.grpRnfFabricLeft.Controls.Add(this.cboRnfFabricLeftMat);
        this.grpRnfFabricLeft.Controls.Add(this.cboRnfFabricLeft);
        this.grpRnfFabricLeft.Name = "grpRnfFabricLeft";
        this.grpRnfFabricLeft.TabStop = false;
        // 
        // updnRnfFabricLeftCount
        // 
        resources.ApplyResources(this.updnRnfFabricLeftCount, "updnRnfFabricLeftCount");
        this.updnRnfFabricLeftCount.BackColor = System.Drawing.SystemColors.Window;
        this.updnRnfFabricLeftCount.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        this.updnRnfFabricLeftCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.updnRnfFabricLeftCount.Name = "updnRnfFabricLeftCount";
        this.updnRnfFabricLeftCount.ReadOnly = true;
        this.updnRnfFabricLeftCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRnfFabricLeftCount
        // 
        resources.ApplyResources(this.lblRnfFabricLeftCount, "RnfFabricLeftCount");
        this.lblRnfFabricLeftCount.Name = "RnfFabricLeftCount";
        // 
        // rdoRnfFabricLeftL2
        // 
        resources.ApplyResources(this.rdoRnfFabricLeftL2, "rdoRnfFabricLeftL2");
        this.rdoRnfFabricLeftL2.Name = "rdoRnfFabricLeftL2";
        this.rdoRnfFabricLeftL2.TabStop = true;
        this.rdoRnfFabricLeftL2.UseVisualStyleBackColor = true;
        // 
        // rdoRnfFabricLeftL1
        // 
        resources.ApplyResources(this.rdoRnfFabricLeftL1, "rdoRnfFabricLeftL1");
        this.rdoRnfFabricLeftL1.Name = "rdoRnfFabricLeftL1";
        this.rdoRnfFabricLeftL1.TabStop = true;
        this.rdoRnfFabricLeftL1.UseVisualStyleBackColor = true;
        // 
        // lblRnfFabricLeftL2
        // 
        resources.ApplyResources(this.lblRnfFabricLeftL2, "lbleditRnfFabricLeftL2");
        this.lblRnfFabricLeftL2.Name = "lbleditRnfFabricLeftL2";
        this.lblRnfFabricLeftL2.Tag = "editBox13";
        // 
        // editRnfFabricLeftL2
        // 
        this.editRnfFabricLeftL2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricLeftL2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricLeftL2.CorrectValue = "";
        this.editRnfFabricLeftL2.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
        this.editRnfFabricLeftL2.Epsilon = 0D;
        this.editRnfFabricLeftL2.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricLeftL2, "editRnfFabricLeftL2");
        this.editRnfFabricLeftL2.Name = "editRnfFabricLeftL2";
        this.editRnfFabricLeftL2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
        this.editRnfFabricLeftL2.RangeMax = 0D;
        this.editRnfFabricLeftL2.RangeMin = 0D;
        this.editRnfFabricLeftL2.RememberCorrect = false;
        this.editRnfFabricLeftL2.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
        this.editRnfFabricLeftL2.RoundingIncrement = 0.01D;
        this.editRnfFabricLeftL2.Separator = ".";
        this.editRnfFabricLeftL2.Tag = "UC_SectionDim";
        // 
        // lblRnfFabricLeftL1
        // 
        resources.ApplyResources(this.lblRnfFabricLeftL1, "lbleditRnfFabricLeftL1");
        this.lblRnfFabricLeftL1.Name = "lbleditRnfFabricLeftL1";
        this.lblRnfFabricLeftL1.Tag = "editBox13";
        // 
        // editRnfFabricLeftL1
        // 
        this.editRnfFabricLeftL1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricLeftL1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricLeftL1.CorrectValue = "";
        this.editRnfFabricLeftL1.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
        this.editRnfFabricLeftL1.Epsilon = 0D;
        this.editRnfFabricLeftL1.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricLeftL1, "editRnfFabricLeftL1");
        this.editRnfFabricLeftL1.Name = "editRnfFabricLeftL1";
        this.editRnfFabricLeftL1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
        this.editRnfFabricLeftL1.RangeMax = 0D;
        this.editRnfFabricLeftL1.RangeMin = 0D;
        this.editRnfFabricLeftL1.RememberCorrect = false;
        this.editRnfFabricLeftL1.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
        this.editRnfFabricLeftL1.RoundingIncrement = 0.01D;
        this.editRnfFabricLeftL1.Separator = ".";
        this.editRnfFabricLeftL1.Tag = "UC_SectionDim";
        // 
        // lblRnfFabricLeftBentEdge
        // 
        resources.ApplyResources(this.lblRnfFabricLeftBentEdge, "lblRnfFabricLeftBentEdge");
        this.lblRnfFabricLeftBentEdge.Name = "lblRnfFabricLeftBentEdge";
        // 
        // chkRnfFabricLeft
        // 
        resources.ApplyResources(this.chkRnfFabricLeft, "chkRnfFabricLeft");
        this.chkRnfFabricLeft.Checked = true;
        this.chkRnfFabricLeft.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkRnfFabricLeft.Name = "chkRnfFabricLeft";
        this.chkRnfFabricLeft.UseVisualStyleBackColor = true;
        // 
        // lblRnfFabricLeftLapSplice
        // 
        resources.ApplyResources(this.lblRnfFabricLeftLapSplice, "lblRnfFabricLeftLapSplice");
        this.lblRnfFabricLeftLapSplice.Name = "lblRnfFabricLeftLapSplice";
        this.lblRnfFabricLeftLapSplice.Tag = "editBox13";
        // 
        // editRnfFabricLeftLapSplice
        // 
        this.editRnfFabricLeftLapSplice.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editRnfFabricLeftLapSplice.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editRnfFabricLeftLapSplice.CorrectValue = "";
        this.editRnfFabricLeftLapSplice.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
        this.editRnfFabricLeftLapSplice.Epsilon = 0D;
        this.editRnfFabricLeftLapSplice.InvalidCharacters = "";
        resources.ApplyResources(this.editRnfFabricLeftLapSplice, "editRnfFabricLeftLapSplice");
        this.editRnfFabricLeftLapSplice.Name = "editRnfFabricLeftLapSplice";
        this.editRnfFabricLeftLapSplice.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
        this.editRnfFabricLeftLapSplice.RangeMax = 0D;
        this.editRnfFabricLeftLapSplice.RangeMin = 0D;
        this.editRnfFabricLeftLapSplice.RememberCorrect = false;
        this.editRnfFabricLeftLapSplice.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
        this.editRnfFabricLeftLapSplice.RoundingIncrement = 0.01D;
        this.editRnfFabricLeftLapSplice.Separator = ".";
        this.editRnfFabricLeftLapSplice.Tag = "UC_SectionDim";
        // 
        // lblRnfFabricLeftMat
        // 
        resources.ApplyResources(this.lblRnfFabricLeftMat, "lblRnfFabricLeftMat");
        this.lblRnfFabricLeftMat.Name = "lblRnfFabricLeftMat";
        // 
        // lblRnfFabricLeft
        // 
        resources.ApplyResources(this.lblRnfFabricLeft, "lblRnfFabricLeft");
        this.lblRnfFabricLeft.Name = "lblRnfFabricLeft";
        // 
        // cboRnfFabricLeftMat
        // 
        this.cboRnfFabricLeftMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboRnfFabricLeftMat.FormattingEnabled = true;
        resources.ApplyResources(this.cboRnfFabricLeftMat, "cboRnfFabricLeftMat");
        this.cboRnfFabricLeftMat.Name = "cboRnfFabricLeftMat";
        this.cboRnfFabricLeftMat.Tag = "Material";
        // 
        // cboRnfFabricLeft
        // 
        this.cboRnfFabricLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboRnfFabricLeft.FormattingEnabled = true;
        resources.ApplyResources(this.cboRnfFabricLeft, "cboRnfFabricLeft");
        this.cboRnfFabricLeft.Name = "cboRnfFabricLeft";
        // 
        // MaterialsPanel
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grpRnfFabricRight);
        this.Controls.Add(this.grpRnfFabricLeft);
        this.Controls.Add(this.grpRnfFabric);
        this.Controls.Add(this.picRnfFabric);
        this.Name = "UserControlRnf2";
        this.grpRnfFabric.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.picRnfFabric)).EndInit();
        this.grpRnfFabricRight.ResumeLayout(false);
        this.grpRnfFabricRight.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.updnRnfFabricRightCount)).EndInit();
        this.grpRnfFabricLeft.ResumeLayout(false);
        this.grpRnfFabricLeft.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.updnRnfFabricLeftCount)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Refreshes the control.
    /// </summary>
    public void RefreshControl()
    {
        // update the texts of the controls
        ControlStateHelper.ControlHelper.UpdateUserControlTexts(extension, this);

        // Refresh dimensions after check user changes            
        RefreshDimensions();
    }

    /// <summary>
    /// Updates the control's GUI from the data model
    ///  (RUnitObject -> GUI).
    /// </summary>
    public void UpdateGui()
    {
        // Set before any control is touched; the cover handlers return early until it is cleared
        // at the end of this method.
        isRefreshing = true;

        // Re-read on every call, so edits are always written back into the record the extension
        // currently holds.
        data = extension.Data();

        // A fresh binding per refresh, so all registrations below start from an empty binding.
        binding = new BindingHelper(extension, 11, extension.ThisApplication.Context2.Product.Type);

        // This throwaway edit box is never added to Controls; it only fills binding slot 0, so the
        // panel's boxes take slots 1 to 6.
        Autodesk.REX.Controls.CREXEditbox.EditBox tmp1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        tmp1.Name = "tmp1";

        binding.Register(0, tmp1);

        // in text box mode the edit box of the combo box is used
        if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.RFEM)
        {
            // TextBoxMode flag
            isTextBoxMode = true;
            // Text box mode shows only the inner edit box at a narrower width, and the unit object
            // is attached to that inner box instead of the combo.
            editRnfFabricCover.TextBoxMode = true;
            editRnfFabricCover.Size = new Size(85, 21);

            ThisExtension.DFM.AddUnitObject(editRnfFabricCover.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
        }
        else
        {
            // TextBoxMode flag
            editRnfFabricCover.TextBoxMode = false;
            // Combo mode keeps the full drop-down width and attaches units to the combo itself.
            editRnfFabricCover.Size = new Size(127, 21);

            ThisExtension.DFM.AddUnitObject(editRnfFabricCover, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
        }

        // Connect the panel's edit boxes to the binding
        binding.Register(1, editRnfFabricLeftL1);
        // Slots 1-3 are the left face (L1, L2, lap splice) and slots 4-6 the right face in the
        // same order.
        binding.Register(2, editRnfFabricLeftL2);
        binding.Register(3, editRnfFabricLeftLapSplice);
        binding.Register(4, editRnfFabricRightL1);
        binding.Register(5, editRnfFabricRightL2);
        binding.Register(6, editRnfFabricRightLapSplice);

        if (isTextBoxMode)
        {
            // A typed cover has no catalog entry, so the stored Cover value is shown directly.
            ThisExtension.DFM.SetDataBase(editRnfFabricCover.EditBox, data.StarterBars.Cover);
        }
        else
        {
            // The combo is filled from the catalog with the stored selection; when FillCoverCombo
            // returns false, the raw Cover value is written into the combo instead.
            if (!data.FillCoverCombo(editRnfFabricCover, data.Catalog.GetCovers(), data.StarterBars.SelectedCover))
            {
                ThisExtension.DFM.SetDataBase(editRnfFabricCover, data.StarterBars.Cover);
            }
        }

        // Left face boxes map to Length, Spacing and Offset; the right face boxes map to the
        // Second* fields. UpdateDatabase reads them back with the same mapping.
        binding.SetValue(editRnfFabricLeftL1, data.StarterBars.Length);
        binding.SetValue(editRnfFabricLeftL2, data.StarterBars.Spacing);
        binding.SetValue(editRnfFabricLeftLapSplice, data.StarterBars.Offset);
        binding.SetValue(editRnfFabricRightL1, data.StarterBars.SecondLength);
        binding.SetValue(editRnfFabricRightL2, data.StarterBars.SecondSpacing);
        binding.SetValue(editRnfFabricRightLapSplice, data.StarterBars.SecondOffset);

        // Dimensions should be updated according checkbox fabric
        RefreshDimensions();

        // Disable panels holding a zero value
        DisableZeroPanels(this.Controls);

        // Left face reads the IsEnabled, IsHooked and Count fields, and the right face reads the
        // matching Second* fields.
        chkRnfFabricLeft.Checked = data.StarterBars.IsEnabled;

        // Each face reads its own layout flag. L1 and L2 are always opposite values here, so
        // exactly one radio button in each group is checked.
        rdoRnfFabricLeftL1.Checked = data.StarterBars.IsHooked;
        rdoRnfFabricLeftL2.Checked = !data.StarterBars.IsHooked;
        // NumericUpDown throws ArgumentOutOfRangeException for values outside its 1 to 50 range,
        // so a stored count of 0 or 51 fails here.
        updnRnfFabricLeftCount.Value = data.StarterBars.Count;

        chkRnfFabricRight.Checked = data.StarterBars.SecondEnabled;

        rdoRnfFabricRightL1.Checked = data.StarterBars.SecondHooked;
        rdoRnfFabricRightL2.Checked = !data.StarterBars.SecondHooked;

        updnRnfFabricRightCount.Value = data.StarterBars.SecondCount;

        // additional, non-template-created controls setting
        switch (extension.ThisApplication.Context2.Product.Type)
        {
            // For this product type all edit boxes are disabled first, then every control in the
            // panel is greyed and disabled recursively.
            case Autodesk.REX.Common.REXInterfaceType.BRIDGE:
                DisableEditBoxes(this.Controls);
                SetControlsState(this.Controls, false);

                break;

            case Autodesk.REX.Common.REXInterfaceType.CIVIL:

                break;

            case Autodesk.REX.Common.REXInterfaceType.RFEM:

                break;
        }

        // Resets the working cover to the stored one, so a save without user changes writes the
        // same cover back.
        activeCover = data.StarterBars.SelectedCover;

        isRefreshing = false;
    }

    /// <summary>
    /// Updates the database from the GUI (GUI -> RUnitObject)
    /// </summary>
    public void UpdateDatabase()
    {
        // Before the first UpdateGui both fields are still default, and the method then writes
        // nothing.
        if (data != null && binding != null)
        {
            // get data from controls and write them to project db records
            data.StarterBars.IsEnabled = chkRnfFabricLeft.Checked;

            // Only L1 is read; the radio pair makes L2 its complement. The decimal count is
            // truncated to int and stays within 1 to 50.
            data.StarterBars.IsHooked = rdoRnfFabricLeftL1.Checked;
            data.StarterBars.Count = (int)updnRnfFabricLeftCount.Value;

            data.StarterBars.SecondEnabled = chkRnfFabricRight.Checked;

            data.StarterBars.SecondHooked = rdoRnfFabricRightL1.Checked;
            data.StarterBars.SecondCount = (int)updnRnfFabricRightCount.Value;

            if (isTextBoxMode)
            {
                // In text box mode the typed value is stored even if it is zero.
                data.StarterBars.Cover = ThisExtension.DFM.GetDataBase(editRnfFabricCover.EditBox);
            }
            else
            {
                // In combo mode Cover changes only when a cover was chosen or loaded; with a null
                // activeCover the previous Cover is kept.
                if (activeCover != null)
                {
                    data.StarterBars.Cover = activeCover.Distance;
                }
            }

            data.StarterBars.Length = binding.GetValue(editRnfFabricLeftL1);
            data.StarterBars.Spacing = binding.GetValue(editRnfFabricLeftL2);
            data.StarterBars.Offset = binding.GetValue(editRnfFabricLeftLapSplice);
            data.StarterBars.SecondLength = binding.GetValue(editRnfFabricRightL1);
            data.StarterBars.SecondSpacing = binding.GetValue(editRnfFabricRightL2);
            data.StarterBars.SecondOffset = binding.GetValue(editRnfFabricRightLapSplice);

            // In text box mode this may be a nameless CoverSpec built by OnCoverTextChanged rather
            // than a catalog entry.
            data.StarterBars.SelectedCover = activeCover;
            // CoverIndex is whatever the catalog's IndexOfCover returns for activeCover, including
            // for typed covers and null.
            data.StarterBars.CoverIndex = GetCoverIndex();
       
            // CoverName is only refreshed in combo mode; in text box mode the stored name is left
            // as it was.
            if (isTextBoxMode == false)
            {
                if (activeCover != null)
                {
                    data.StarterBars.CoverName = activeCover.Value();
                }
            }
        }
    }

    /// <summary>
    /// Fills the fabric combo boxes
    /// </summary>
    private void FillFabricCombos()
    {
        // Both face combos are cleared and refilled with the same group names in catalog order, so
        // a given index names the same bar group on either face. The material combos are left
        // empty and disabled.
        cboRnfFabricLeft.Items.Clear();
        cboRnfFabricRight.Items.Clear();

        cboRnfFabricLeftMat.Items.Clear();
        cboRnfFabricRightMat.Items.Clear();

        cboRnfFabricLeftMat.Enabled = false;
        cboRnfFabricRightMat.Enabled = false;

        cboRnfFabricLeftMat.BackColor = System.Drawing.SystemColors.Window;
        cboRnfFabricRightMat.BackColor = System.Drawing.SystemColors.Window;

        //Fill left comboBox with types 
        if (data.Catalog != null)
        {
            for (int i = 0; i <= (data.Catalog.BarGroupCount()); i++)
            {
                BarGroup oneType = data.Catalog.GetBarGroup(i);
                cboRnfFabricLeft.Items.Add(oneType.GetName());
                cboRnfFabricRight.Items.Add(oneType.GetName());
            }
        }
    }

    /// <summary>
    /// Fabric types 1, 2 and 3 each have an image with and without bars; any other type leaves the
    /// current image unchanged.
    /// </summary>
    private void SetFabricPicture(int fabricType, bool withBars)
    {
        switch (fabricType)
        {
            case 1:
                if (withBars == false)
                {
                    picRnfFabric.BackgroundImage = Images.RwReinfFab1NoBar();
                }
                else
                {
                    picRnfFabric.BackgroundImage = Images.RwReinfFab1();
                }
                break;

            case 2:
                if (withBars == false)
                {
                    picRnfFabric.BackgroundImage = Images.RwReinfFab2NoBar();
                }
                else
                {
                    picRnfFabric.BackgroundImage = Images.RwReinfFab2();
                }
                break;

            case 3:
                if (withBars == false)
                {
                    picRnfFabric.BackgroundImage = Images.RwReinfFab3NoBar();
                }
                else
                {
                    picRnfFabric.BackgroundImage = Images.RwReinfFab3();
                }
                break;

            default:
                break;
        }
    }

    private void SetMaterialsPanelEnabled(bool enabled)
    {
        // Toggles the control returned by the extension's MaterialsPanel(), not necessarily this
        // instance.
        extension.MaterialsPanel().Enabled = enabled;
    }

    /// <summary>
    /// Refresh dimenions according fabric checkboxes
    /// </summary>
    private void RefreshDimensions()
    {
        // Only disables: when ZyhwmLJpD on the loads panel returns true, every edit box in both
        // face groups is disabled, and nothing in this method re-enables them.
        RetainingWallExtension parentCopy = (RetainingWallExtension)ThisExtension;

        // Disable fields in combobox value is none
        if (parentCopy.LoadsPanel().ZyhwmLJpD())
        {
            DisableEditBoxes(grpRnfFabricLeft.Controls);
            DisableEditBoxes(grpRnfFabricRight.Controls);
        }
    }


    /// <summary>
    /// Disables all edit boxes
    /// </summary>
    /// <param name="controls"></param>
    private void DisableEditBoxes(Control.ControlCollection controls)
    {
        // Walks the tree depth-first, so edit boxes nested at any depth under the given collection
        // are disabled.
        foreach (Control control in controls)
        {
            Autodesk.REX.Controls.CREXEditbox.EditBox ctrlEditBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;
            if (ctrlEditBox != null)
            {
                ctrlEditBox.Enabled = false;
            }

            if (control.Controls.Count > 0)
            {
                DisableEditBoxes(control.Controls);
            }
        }
    }

    /// <summary>
    /// Disables the controls of panels holding an edit box with a zero value
    /// </summary>
    /// <param name="controls"></param>
    private void DisableZeroPanels(Control.ControlCollection controls)
    {
        // Only Panel-derived containers are tested, and GroupBox is not a Panel. One edit box
        // reading exactly 0 disables every child of its panel, and recursion still descends into
        // all containers.
        foreach (Control control in controls)
        {
            Panel ctrlPanel = control as Panel;

            if (ctrlPanel != null)
            {
                foreach (Control c in ctrlPanel.Controls)
                {
                    Autodesk.REX.Controls.CREXEditbox.EditBox ctrlEditBox = c as Autodesk.REX.Controls.CREXEditbox.EditBox;
                    if (ctrlEditBox != null && ctrlEditBox.GetValue() == 0)
                    {
                        ControlStateHelper.ControlHelper.SetControlsEnabled(ctrlPanel.Controls, false);
                    }
                }
            }

            if (control.Controls.Count > 0)
            {
                DisableZeroPanels(control.Controls);
            }
        }
    }

    private int GetCoverIndex()
    {
        // Position of activeCover in the catalog as defined by IndexOfCover; activeCover may be
        // null or a typed cover.
        return data.Catalog.IndexOfCover(activeCover);
    }


    /// <summary>
    /// Sets the state of the controls
    /// </summary>
    /// <param name="controls"></param>
    /// <param name="enabled">function "enabled"</param>
    private void SetControlsState(Control.ControlCollection controls, bool enabled)
    {
        // Applies one enabled state to every supported control type, recursing into children so a
        // single call on this.Controls covers both groups.
        foreach (Control control in controls)
        {
            NumericUpDown ctrlUpDown = control as NumericUpDown;
            if (ctrlUpDown != null)
            {
                ctrlUpDown.Enabled = enabled;
            }

            Autodesk.REX.Controls.CREXEditbox.EditBox ctrlEditBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;
            if (ctrlEditBox != null)
            {
                // Edit boxes always get the ChangeColorAndDisabled action first. Every edit box
                // reaching this line must have a non-null Tag, or ToString throws
                // NullReferenceException.
                ctrlEditBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ChangeColorAndDisabled;

                // Boxes tagged "UC_SectionDiam" keep their enabled state; when enabling, only
                // their disable action goes back to NoChange.
                if (control.Tag.ToString() != "UC_SectionDiam")
                {
                    ctrlEditBox.Enabled = enabled;
                }
                else
                {
                    if (enabled)
                    {
                        ctrlEditBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
                    }
                }
            }

            Label ctrlLabel = control as Label;
            if (ctrlLabel != null)
            {
                if (enabled)
                {
                    ctrlLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                }
                else
                {
                    ctrlLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
                }
            }

            // The standard ComboBox branch runs only for controls that are not REXComboBox, so no
            // combo is handled twice.
            Autodesk.REX.Controls.REXComboBox ctrlRexComboBox = control as Autodesk.REX.Controls.REXComboBox;
            if (ctrlRexComboBox != null)
            {
                if (enabled)
                {
                    ctrlRexComboBox.Enabled = enabled;
                    control.BackColor = System.Drawing.SystemColors.Window;
                    ctrlRexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.NoChange;
                }
                else
                {
                    control.BackColor = System.Drawing.SystemColors.Control;
                    ctrlRexComboBox.Enabled = enabled;
                    ctrlRexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.ChangeColorAndDisabled;
                }
            }
            else
            {
                // Standart ComboBox
                ComboBox ctrlComboBox = control as ComboBox;
                if (ctrlComboBox != null)
                {
                    // Tagged combos, such as the "Material" ones, are only recoloured and keep
                    // their Enabled state; untagged combos are both recoloured and enabled or
                    // disabled.
                    if (ctrlComboBox.Tag != null)
                    {
                        if (enabled)
                        {
                            ctrlComboBox.BackColor = System.Drawing.SystemColors.Window;
                        }
                        else
                        {
                            ctrlComboBox.BackColor = System.Drawing.SystemColors.Control;
                        }
                    }
                    else if (enabled)
                    {
                        ctrlComboBox.Enabled = enabled;
                        ctrlComboBox.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        ctrlComboBox.Enabled = enabled;
                        ctrlComboBox.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            }

            RadioButton ctrlRadioButton = control as RadioButton;
            if (ctrlRadioButton != null)
            {
                ctrlRadioButton.Enabled = enabled;
            }

            CheckBox ctrlCheckBox = control as CheckBox;
            if (ctrlCheckBox != null)
            {
                ctrlCheckBox.Enabled = enabled;
            }

            // Recursion also reaches labels and buttons inside the group boxes.
            if (control.Controls.Count > 0)
            {
                SetControlsState(control.Controls, enabled);
            }
        }
    }

    /// <summary>
    /// Change state of dimension obj
    /// </summary>
    /// <param name="control"></param>
    public void SetControlState(Control control, bool enabled)
    {
        // Same rules as SetControlsState, but for one control and with no recursion; a
        // NumericUpDown also has its text greyed.
        NumericUpDown ctrlUpDown = control as NumericUpDown;
        if (ctrlUpDown != null)
        {
            ctrlUpDown.Enabled = enabled;
            if (enabled)
            {
                ctrlUpDown.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                ctrlUpDown.ForeColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        Autodesk.REX.Controls.CREXEditbox.EditBox ctrlEditBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;
        if (ctrlEditBox != null)
        {
            ctrlEditBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ChangeColorAndDisabled;

            // Unlike SetControlsState, a null Tag is allowed here; such a box goes to the else
            // branch and keeps its enabled state.
            if (control.Tag != null && control.Tag.ToString() != "UC_SectionDiam")
            {
                ctrlEditBox.Enabled = enabled;
            }
            else
            {
                if (enabled)
                {
                    ctrlEditBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoChange;
                }
            }
        }

        Label ctrlLabel = control as Label;
        if (ctrlLabel != null)
        {
            if (enabled)
            {
                ctrlLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                ctrlLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            }
        }

        Autodesk.REX.Controls.REXComboBox ctrlRexComboBox = control as Autodesk.REX.Controls.REXComboBox;
        if (ctrlRexComboBox != null)
        {
            if (enabled)
            {
                ctrlRexComboBox.Enabled = enabled;
                control.BackColor = System.Drawing.SystemColors.Window;
                ctrlRexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.NoChange;
            }
            else
            {
                control.BackColor = System.Drawing.SystemColors.Control;
                ctrlRexComboBox.Enabled = enabled;
                ctrlRexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.ChangeColorAndDisabled;
            }
        }
        else
        {
            // Standart ComboBox
            ComboBox ctrlComboBox = control as ComboBox;
            if (ctrlComboBox != null)
            {
                if (ctrlComboBox.Tag != null)
                {
                    if (enabled)
                    {
                        ctrlComboBox.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        ctrlComboBox.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
                else if (enabled)
                {
                    ctrlComboBox.Enabled = enabled;
                    ctrlComboBox.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    ctrlComboBox.Enabled = enabled;
                    ctrlComboBox.BackColor = System.Drawing.SystemColors.Control;
                }
            }
        }           
    }

    #region Events Handlers

    /// <summary>
    /// Handles the SelectedIndexChanged event of the ComboBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnCoverSelectedIndexChanged(object sender, EventArgs e)
    {
        // stop event for empty controls
        if (isRefreshing || editRnfFabricCover.TextBoxMode)
            return;
        
        // if there's something selected, refresh
        if (editRnfFabricCover.SelectedIndex >= 0)
        {
            // A combo index of -1 leaves activeCover unchanged; otherwise the same index picks the
            // catalog cover, so the combo must list covers in catalog order.
            activeCover = data.Catalog.GetCover(editRnfFabricCover.SelectedIndex);
        }

    }

    /// <summary>
    /// A value must exceed 0.0001 to count; typing 0 keeps the previous activeCover, and typing
    /// 0.03 replaces it with a nameless CoverSpec of 0.03. In combo mode a selection that changes
    /// the text can therefore also replace a catalog cover with a nameless one.
    /// </summary>
    private void OnCoverTextChanged(object sender, EventArgs e)
    {
        // stop event for empty controls
        if (isRefreshing)
            return;

        // cover set by the user
        double dim;

        // This test uses the isTextBoxMode field, while the selected-index handler reads the
        // combo's own TextBoxMode property.
        if (isTextBoxMode)
        {
            dim = extension.DFM.GetDataBase(editRnfFabricCover.EditBox);

            if (dim > 0.0001)
            {
                CoverSpec row = new CoverSpec("", extension.DFM.GetDataBase(editRnfFabricCover.EditBox));
                activeCover = row;
            }
        }
        else
        {
            if (ThisExtension.DFM.GetDataBase(editRnfFabricCover) > 0.0001)
            {
                CoverSpec row = new CoverSpec("", extension.DFM.GetDataBase(editRnfFabricCover));
                activeCover = row;
            }
        }
    }
    #endregion
}
