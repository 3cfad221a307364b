/*
 * A WinForms page, hosted in a REX extension, that edits a two-wall joint: a shape picker, name
 * and count fields, three dimension boxes and two check boxes. SetDialog must run first. It
 * fetches the extension's data store, registers the edit boxes with a ControlValueBinder under
 * string keys, fills the shape combo, restores the selection and flags, loads values and limits,
 * and then subscribes to parameter changes. Picking a shape refreshes the picture and rebuilds the
 * stored wall geometry. OnParameterChanged copies edited dimensions into the geometry, and SetData
 * writes the shape index, name, count and flags back. selectedShapeIndex drives ShapeType, which
 * both the picture code and the geometry code read.
 */
using System;

using REX.Common;
using REX.Common.Engine.Controls;
using ImageComboBoxes;

using REX.DReinfWallCorner;
using REX.DReinfWallCorner.Resources.Other;
using REX.DReinfWallCorner.Resources.Strings;
using App.UI;
using ControlUnits;
using WallCornerReinforcement;
using WallCornerReinforcement4;

class DefaultDialog : REXExtensionControl, IDialogSetup
{
    /// <summary>
    /// Only builds the controls; data and binder stay null until SetDialog runs.
    /// </summary>
    public DefaultDialog(REXExtension Ext) : base(Ext)
    {
        InitializeComponent();
    }

    /// <summary>
    /// components holds only imageList1, so this is what releases the image list.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultDialog));
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.m_GroupPosition = new System.Windows.Forms.GroupBox();
        this.m_CheckBoxPosition = new System.Windows.Forms.CheckBox();
        this.m_TBCountPosition = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.Description34 = new System.Windows.Forms.Label();
        this.m_TBNamePosition = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.labelPositionName = new System.Windows.Forms.Label();
        this.m_GroupGeometry = new System.Windows.Forms.GroupBox();
        this.comboBoxImage1 = new ImageComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label35 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.m_TB_First_Border = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.label4 = new System.Windows.Forms.Label();
        this.m_TB_Second_Border = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.label3 = new System.Windows.Forms.Label();
        this.m_TB_First_Wall = new Autodesk.REX.Controls.CREXEditbox.EditBox();
        this.m_GroupOther = new System.Windows.Forms.GroupBox();
        this.m_CBSetPoint = new System.Windows.Forms.CheckBox();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.m_GroupPosition.SuspendLayout();
        this.m_GroupGeometry.SuspendLayout();
        this.m_GroupOther.SuspendLayout();
        this.SuspendLayout();
        // 
        // pictureBox1
        // 
        this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        // 
        // m_GroupPosition
        // 
        this.m_GroupPosition.Controls.Add(this.m_CheckBoxPosition);
        this.m_GroupPosition.Controls.Add(this.m_TBCountPosition);
        this.m_GroupPosition.Controls.Add(this.Description34);
        this.m_GroupPosition.Controls.Add(this.m_TBNamePosition);
        this.m_GroupPosition.Controls.Add(this.labelPositionName);
        resources.ApplyResources(this.m_GroupPosition, "groupBox1");
        this.m_GroupPosition.Name = "groupBox1";
        this.m_GroupPosition.TabStop = false;
        // 
        // m_CheckBoxPosition
        // 
        resources.ApplyResources(this.m_CheckBoxPosition, "checkBox1");
        this.m_CheckBoxPosition.Name = "checkBox1";
        this.m_CheckBoxPosition.UseVisualStyleBackColor = true;
        this.m_CheckBoxPosition.CheckedChanged += new System.EventHandler(this.m_CheckBoxPosition_CheckedChanged);
        // 
        // m_TBCountPosition
        // 
        this.m_TBCountPosition.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.m_TBCountPosition.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.m_TBCountPosition.CorrectValue = "";
        this.m_TBCountPosition.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
        this.m_TBCountPosition.Epsilon = 0;
        this.m_TBCountPosition.InvalidCharacters = "";
        resources.ApplyResources(this.m_TBCountPosition, "editBox2");
        this.m_TBCountPosition.Name = "editBox2";
        this.m_TBCountPosition.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetToLastCorrect;
        this.m_TBCountPosition.RangeMax = 0;
        this.m_TBCountPosition.RangeMin = 0;
        this.m_TBCountPosition.RememberCorrect = false;
        this.m_TBCountPosition.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Digits;
        this.m_TBCountPosition.RoundingIncrement = 0.01;
        this.m_TBCountPosition.Separator = ".";
        this.m_TBCountPosition.Tag = "UC_Number";
        // 
        // Description34
        // 
        resources.ApplyResources(this.Description34, "label23");
        this.Description34.Name = "label23";
        // 
        // m_TBNamePosition
        // 
        this.m_TBNamePosition.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.m_TBNamePosition.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.m_TBNamePosition.CorrectValue = "";
        this.m_TBNamePosition.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.String;
        this.m_TBNamePosition.Epsilon = 0;
        this.m_TBNamePosition.InvalidCharacters = "";
        resources.ApplyResources(this.m_TBNamePosition, "editBox1");
        this.m_TBNamePosition.Name = "editBox1";
        this.m_TBNamePosition.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetToLastCorrect;
        this.m_TBNamePosition.RangeMax = 0;
        this.m_TBNamePosition.RangeMin = 0;
        this.m_TBNamePosition.RememberCorrect = false;
        this.m_TBNamePosition.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Digits;
        this.m_TBNamePosition.RoundingIncrement = 1e-08;
        this.m_TBNamePosition.Separator = ".";
        // 
        // labelPositionName
        // 
        resources.ApplyResources(this.labelPositionName, "label1");
        this.labelPositionName.Name = "label1";
        this.labelPositionName.UseWaitCursor = true;
        // 
        // m_GroupGeometry
        // 
        this.m_GroupGeometry.Controls.Add(this.comboBoxImage1);
        this.m_GroupGeometry.Controls.Add(this.label2);
        this.m_GroupGeometry.Controls.Add(this.label16);
        this.m_GroupGeometry.Controls.Add(this.label35);
        this.m_GroupGeometry.Controls.Add(this.label15);
        this.m_GroupGeometry.Controls.Add(this.label13);
        this.m_GroupGeometry.Controls.Add(this.label5);
        this.m_GroupGeometry.Controls.Add(this.m_TB_First_Border);
        this.m_GroupGeometry.Controls.Add(this.label4);
        this.m_GroupGeometry.Controls.Add(this.m_TB_Second_Border);
        this.m_GroupGeometry.Controls.Add(this.label3);
        this.m_GroupGeometry.Controls.Add(this.m_TB_First_Wall);
        resources.ApplyResources(this.m_GroupGeometry, "groupBox2");
        this.m_GroupGeometry.Name = "groupBox2";
        this.m_GroupGeometry.TabStop = false;
        // 
        // comboBoxImage1
        // 
        this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxImage1.FormattingEnabled = true;
        resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
        this.comboBoxImage1.Name = "comboBoxImage1";
        this.comboBoxImage1.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage1_SelectedIndexChanged);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        // 
        // label16
        // 
        resources.ApplyResources(this.label16, "label16");
        this.label16.Name = "label16";
        // 
        // label35
        // 
        resources.ApplyResources(this.label35, "label35");
        this.label35.Name = "label35";
        // 
        // label15
        // 
        resources.ApplyResources(this.label15, "label15");
        this.label15.Name = "label15";
        // 
        // label13
        // 
        resources.ApplyResources(this.label13, "label13");
        this.label13.Name = "label13";
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        // 
        // m_TB_First_Border
        // 
        this.m_TB_First_Border.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.m_TB_First_Border.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.m_TB_First_Border.CorrectValue = "";
        this.m_TB_First_Border.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
        this.m_TB_First_Border.Epsilon = 0;
        this.m_TB_First_Border.InvalidCharacters = "";
        resources.ApplyResources(this.m_TB_First_Border, "editBox5");
        this.m_TB_First_Border.Name = "editBox5";
        this.m_TB_First_Border.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetToLastCorrect;
        this.m_TB_First_Border.RangeMax = 0;
        this.m_TB_First_Border.RangeMin = 0;
        this.m_TB_First_Border.RememberCorrect = false;
        this.m_TB_First_Border.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Digits;
        this.m_TB_First_Border.RoundingIncrement = 0.01;
        this.m_TB_First_Border.Separator = ".";
        this.m_TB_First_Border.Tag = "UC_SectionDim";
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // m_TB_Second_Border
        // 
        this.m_TB_Second_Border.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.m_TB_Second_Border.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.m_TB_Second_Border.CorrectValue = "";
        this.m_TB_Second_Border.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
        this.m_TB_Second_Border.Epsilon = 0;
        this.m_TB_Second_Border.InvalidCharacters = "";
        resources.ApplyResources(this.m_TB_Second_Border, "editBox4");
        this.m_TB_Second_Border.Name = "editBox4";
        this.m_TB_Second_Border.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetToLastCorrect;
        this.m_TB_Second_Border.RangeMax = 0;
        this.m_TB_Second_Border.RangeMin = 0;
        this.m_TB_Second_Border.RememberCorrect = false;
        this.m_TB_Second_Border.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Digits;
        this.m_TB_Second_Border.RoundingIncrement = 0.01;
        this.m_TB_Second_Border.Separator = ".";
        this.m_TB_Second_Border.Tag = "UC_SectionDim";
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // 
        // m_TB_First_Wall
        // 
        this.m_TB_First_Wall.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.m_TB_First_Wall.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.m_TB_First_Wall.CorrectValue = "";
        this.m_TB_First_Wall.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
        this.m_TB_First_Wall.Epsilon = 0;
        this.m_TB_First_Wall.InvalidCharacters = "";
        resources.ApplyResources(this.m_TB_First_Wall, "editBox3");
        this.m_TB_First_Wall.Name = "editBox3";
        this.m_TB_First_Wall.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetToLastCorrect;
        this.m_TB_First_Wall.RangeMax = 0;
        this.m_TB_First_Wall.RangeMin = 0;
        this.m_TB_First_Wall.RememberCorrect = false;
        this.m_TB_First_Wall.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Digits;
        this.m_TB_First_Wall.RoundingIncrement = 0.01;
        this.m_TB_First_Wall.Separator = ".";
        this.m_TB_First_Wall.Tag = "UC_SectionDim";
        // 
        // m_GroupOther
        // 
        this.m_GroupOther.Controls.Add(this.m_CBSetPoint);
        resources.ApplyResources(this.m_GroupOther, "groupBox3");
        this.m_GroupOther.Name = "groupBox3";
        this.m_GroupOther.TabStop = false;
        // 
        // m_CBSetPoint
        // 
        resources.ApplyResources(this.m_CBSetPoint, "checkBox2");
        this.m_CBSetPoint.Name = "checkBox2";
        this.m_CBSetPoint.UseVisualStyleBackColor = true;
        this.m_CBSetPoint.CheckedChanged += new System.EventHandler(this.m_CBSetPoint_CheckedChanged);
        // 
        // imageList1
        // 
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        resources.ApplyResources(this.imageList1, "imageList1");
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.m_GroupOther);
        this.Controls.Add(this.m_GroupGeometry);
        this.Controls.Add(this.m_GroupPosition);
        this.Controls.Add(this.pictureBox1);
        this.Name = "UserControlGeomOther";
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.m_GroupPosition.ResumeLayout(false);
        this.m_GroupPosition.PerformLayout();
        this.m_GroupGeometry.ResumeLayout(false);
        this.m_GroupGeometry.PerformLayout();
        this.m_GroupOther.ResumeLayout(false);
        this.m_GroupOther.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Hands unit formatting of this control's fields to ControlUnitHelper, passing the owning
    /// extension.
    /// </summary>
    public void SetLayout()
    {
        ControlUnitHelper.ApplyUnitsToUserControl((WallCornerExtension)ThisExtension, this);
    }

    public void SetDialog()
    {
        WallCornerExtension extension = (WallCornerExtension)ThisExtension;
        data = extension.GetDataStore();
        // A new binder is made on each call, and the keys registered below are the same strings
        // later passed to GetValue, SetValue and the limit setters.
        binder = new ControlValueBinder(extension, extension.ThisApplication.Context2.Product.Type);
        binder.Register(m_TBNamePosition, "Name");
        binder.Register(m_TBCountPosition, "Number");
        // The keys follow this mapping as it stands: "t1" is m_TB_First_Wall, "t2" is
        // m_TB_Second_Border and "h" is m_TB_First_Border.
        binder.Register(m_TB_First_Wall, "t1");
        binder.Register(m_TB_Second_Border, "t2");
        binder.Register(m_TB_First_Border, "h");
        // The combo must be filled before the stored index is checked against Items.Count.
        FillShapeImages();
        selectedShapeIndex = data.General.Index;
        // The combo holds three items, so a stored index such as 5 or -1 falls back to 0, the
        // corner shape.
        if (selectedShapeIndex >= comboBoxImage1.Items.Count || selectedShapeIndex < 0)
        {
            selectedShapeIndex = 0;
        }
        // If this assignment raises SelectedIndexChanged, the handler runs UpdatePicture and
        // BuildGeometry, which need data, already set above.
        comboBoxImage1.SelectedIndex = selectedShapeIndex;
        m_CheckBoxPosition.Checked = data.General.ShowDimensions;
        m_CBSetPoint.Checked = data.General.ShowLabels;
        LoadValues();
        // Subscribing only after LoadValues means changes raised while values and limits are
        // loaded don't reach OnParameterChanged.
        binder.ParameterLimitChanged += new ControlValueBinder.ParameterLimitChangedHandler(OnParameterChanged);
    }

    /// <summary>
    /// The null check covers a call before SetDialog. The count is truncated to int, so 2.7 becomes
    /// 2. Dimensions are not written here; they reach the store through OnParameterChanged and
    /// BuildGeometry.
    /// </summary>
    public void SetData()
    {
        if (data != null)
        {
            data.General.Index = selectedShapeIndex;
            data.General.Label = binder.GetText("Name");
            data.General.Mode = (int)binder.GetValue("Number");
            data.General.ShowDimensions = m_CheckBoxPosition.Checked;
            data.General.ShowLabels = m_CBSetPoint.Checked;
        }
    }

    /// <summary>
    /// Indices 0, 1 and 2 match the three combo items; any other value yields NULL, for which
    /// BuildGeometry sets no orientation and UpdatePicture shows the first picture.
    /// </summary>
    private TypeShape ShapeType
    {
        get
        {
            switch (selectedShapeIndex)
            {
                case 0:
                    return TypeShape.CORNER;
                case 1:
                    return TypeShape.T_SHAPE;
                case 2:
                    return TypeShape.CROSS;
                default:
                    return TypeShape.NULL;
            }
        }
    }

    /// <summary>
    /// Maximum limits are switched off before values are written, and minimum limits are applied
    /// afterwards.
    /// </summary>
    private void LoadValues()
    {
        WallCornerData.GeneralSettings general = data.General;
        DataGeometry geometry = data.Geometry;
        // A count of zero or less is shown as 1, and an empty label becomes the element name text
        // followed by "1".
        if (general.Mode <= 0)
        {
            general.Mode = 1;
        }
        if (general.Label == "")
        {
            general.Label = Texts.OtherNameElement() + "1";
        }
        binder.SetMaximumLimit("Number", false, 0d);
        binder.SetMaximumLimit("t1", false, 0d);
        binder.SetMaximumLimit("t2", false, 0d);
        binder.SetMaximumLimit("h", false, 0d);
        binder.SetText("Name", general.Label);
        binder.SetValue("Number", general.Mode);
        binder.SetValue("t1", geometry.Thickness1);
        binder.SetValue("t2", geometry.Thickness2);
        binder.SetValue("h", geometry.Height1);
        // The count must be at least 1, and each dimension at least twice MinimumLength; for
        // example, MinimumLength 0.05 gives a minimum of 0.1.
        binder.SetMinimumLimit("Number", true, 1d);
        binder.SetMinimumLimit("t1", true, data.MinimumLength * 2d);
        binder.SetMinimumLimit("t2", true, data.MinimumLength * 2d);
        binder.SetMinimumLimit("h", true, data.MinimumLength * 2d);
    }

    /// <summary>
    /// Clearing both lists first keeps items from doubling if SetDialog runs again. One
    /// ImageComboItem is added per image index, giving items 0 to 2.
    /// </summary>
    private void FillShapeImages()
    {
        imageList1.Images.Clear();
        imageList1.Images.Add(Images.ComboShape1);
        imageList1.Images.Add(Images.ComboShape2);
        imageList1.Images.Add(Images.ComboShape3);
        comboBoxImage1.Items.Clear();
        comboBoxImage1.SetImageList(imageList1);
        for (int i = 0; i < comboBoxImage1.GetImageList().Images.Count; i++)
        {
            comboBoxImage1.Items.Add(new ImageComboItem(i));
        }
    }

    /// <summary>
    /// The current dimensions are read before geometry.Clear(), and zero values get fallbacks: each
    /// thickness becomes DefaultCover and the height becomes ten times DefaultCover, so a cover of
    /// 0.03 gives a height of 0.3.
    /// </summary>
    private void BuildGeometry()
    {
        DataGeometry geometry = data.Geometry;
        double thickness1 = geometry.Thickness1;
        double thickness2 = geometry.Thickness2;
        double height = geometry.Height1;
        if (thickness1 == 0d)
        {
            thickness1 = data.DefaultCover;
        }
        if (thickness2 == 0d)
        {
            thickness2 = data.DefaultCover;
        }
        if (height == 0d)
        {
            height = data.DefaultCover * 10d;
        }
        DataWall wall1 = new DataWall();
        DataWall wall2 = new DataWall();
        geometry.Clear();
        geometry.typeJoint = ShapeType;
        // Corner: both walls short, wall1 along -Y and wall2 along +X. T-shape: wall1 long along
        // +X, wall2 short along +Y. Cross: both walls long, along X and Y.
        switch (ShapeType)
        {
            case TypeShape.CORNER:
                wall1.IsLong = false;
                wall2.IsLong = false;
                wall1.wallOrient = new double[] { 0d, -1d, 0d };
                wall2.wallOrient = new double[] { 1d, 0d, 0d };
                break;
            case TypeShape.T_SHAPE:
                wall1.IsLong = true;
                wall2.IsLong = false;
                wall1.wallOrient = new double[] { 1d, 0d, 0d };
                wall2.wallOrient = new double[] { 0d, 1d, 0d };
                break;
            case TypeShape.CROSS:
                wall1.IsLong = true;
                wall2.IsLong = true;
                wall1.wallOrient = new double[] { 1d, 0d, 0d };
                wall2.wallOrient = new double[] { 0d, 1d, 0d };
                break;
        }
        // Both walls share one height, and each takes its own thickness.
        wall1.height = height;
        wall1.thickness = thickness1;
        wall2.height = height;
        wall2.thickness = thickness2;
        geometry.Add(wall1);
        geometry.Add(wall2);
    }

    private void UpdatePicture()
    {
        switch (ShapeType)
        {
            case TypeShape.CORNER:
                pictureBox1.BackgroundImage = Images.BmpMain1;
                return;
            case TypeShape.T_SHAPE:
                pictureBox1.BackgroundImage = Images.BmpMain2;
                return;
            case TypeShape.CROSS:
                pictureBox1.BackgroundImage = Images.BmpMain3;
                return;
            default:
                pictureBox1.BackgroundImage = Images.BmpMain1;
                return;
        }
    }

    /// <summary>
    /// Index 2 reads "t1", 3 reads "t2" and 4 reads "h"; other indices, such as those for name or
    /// count, change nothing. A value of zero is skipped, so the previous dimension stays.
    /// </summary>
    private void OnParameterChanged(object sender, int index)
    {
        DataGeometry geometry = data.Geometry;
        switch (index)
        {
            case 2:
                double thickness1 = binder.GetValue("t1");
                if (thickness1 != 0d)
                {
                    geometry.Thickness1 = thickness1;
                }
                break;
            case 3:
                double thickness2 = binder.GetValue("t2");
                if (thickness2 != 0d)
                {
                    geometry.Thickness2 = thickness2;
                }
                break;
            case 4:
                double height = binder.GetValue("h");
                if (height != 0d)
                {
                    // A single height box drives both stored heights.
                    geometry.Height1 = height;
                    geometry.Height2 = height;
                }
                break;
        }
    }

    /// <summary>
    /// SelectedIndex is -1 when nothing is selected, for example while the item list is cleared,
    /// and that case is ignored.
    /// </summary>
    private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBoxImage1.SelectedIndex >= 0)
        {
            selectedShapeIndex = comboBoxImage1.SelectedIndex;
            UpdatePicture();
            BuildGeometry();
        }
    }

    /// <summary>
    /// The check states are read only in SetData, so no action is needed when they change.
    /// </summary>
    private void m_CheckBoxPosition_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void m_CBSetPoint_CheckedChanged(object sender, EventArgs e)
    {
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.GroupBox m_GroupPosition;
    private Autodesk.REX.Controls.CREXEditbox.EditBox m_TBNamePosition;
    private System.Windows.Forms.Label labelPositionName;
    private System.Windows.Forms.Label Description34;
    private Autodesk.REX.Controls.CREXEditbox.EditBox m_TBCountPosition;
    private System.Windows.Forms.CheckBox m_CheckBoxPosition;
    private System.Windows.Forms.GroupBox m_GroupGeometry;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label5;
    private Autodesk.REX.Controls.CREXEditbox.EditBox m_TB_First_Border;
    private System.Windows.Forms.Label label4;
    private Autodesk.REX.Controls.CREXEditbox.EditBox m_TB_Second_Border;
    private System.Windows.Forms.Label label3;
    private Autodesk.REX.Controls.CREXEditbox.EditBox m_TB_First_Wall;
    private System.Windows.Forms.Label label2;
    private ImageComboBox comboBoxImage1;
    private System.Windows.Forms.GroupBox m_GroupOther;
    private System.Windows.Forms.CheckBox m_CBSetPoint;
    private System.Windows.Forms.ImageList imageList1;
    /// <summary>
    /// Holds 0 to 2 once SetDialog has clamped it, and is updated on each combo selection.
    /// </summary>
    private int selectedShapeIndex;
    /// <summary>
    /// Null until SetDialog runs; SetData tests it before writing.
    /// </summary>
    private WallCornerData data;
    private ControlValueBinder binder;
}
