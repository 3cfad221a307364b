/*
 * Edits the settings for two sets of bars in a spread-footing extension: a "Length" and a "Width"
 * group, each with a bar, bend shape and hook, along with three cover values, two spacings and an
 * on/off checkbox. LoadSettings copies data.BottomParams into the controls and into cached fields.
 * The selection and text handlers then keep those cached fields current, and SaveSettings writes
 * them and the unit-binder values back into the same BottomParams object. The checkbox walks the
 * whole control tree to enable or disable it, restores or clears the selections, and redraws the
 * preview pictures, which are chosen by footing type and column type. LoadSettings must run before
 * anything else here, because most methods read data, unitBinder or the filled lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls;
using REX.Common;
using REX.DReinfFootingSpread;
using REX.DReinfFootingSpread.Resources.Images;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.REX.Controls.Common;
using System.Xml.Serialization;


namespace FootingReinfUi
{
	/// <summary>
	/// An extension panel with two modes for the cover inputs. Catalog mode fills the cover combos
	/// from catalog entries. Text-box mode, used for the REX_REXX interface type, takes numeric
	/// input in the combos' inner edit boxes.
	/// </summary>
	class ReinfTopControl : REXExtensionControl
	{
	    /// <summary>
	    /// The three cover inputs. In catalog mode the units are attached to the combo itself; in
	    /// text-box mode they are attached to its EditBox, and every read or write must target the
	    /// matching object.
	    /// </summary>
	    private Autodesk.REX.Controls.REXComboBox comboBoxCover;
	    private Autodesk.REX.Controls.REXComboBox comboBoxCoverWidth;
	    private Autodesk.REX.Controls.REXComboBox comboBoxCoverLength;
	    /// <summary>
	    /// Filled in FillLists. UpdatePictures picks images from these lists by fixed index, so the
	    /// order of the Add calls there is part of the contract.
	    /// </summary>
	    private System.Windows.Forms.ImageList imageListDisabled;
	    private System.Windows.Forms.ImageList imageListLength;
	    private System.Windows.Forms.ImageList imageListWidth;
	    private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cached selections. The handlers update them only for a real selection (index &gt;= 0),
        /// so they keep the last choice when ApplyActiveState clears the combos.
        /// </summary>
        private am.BarBendShape shapeWidth;
        private am.BarBendShape shapeLength;
        private RebarShapes.BarSize barLength;
        private RebarShapes.BarSize barWidth;
        private Geometry.PolarVector hookLength;
        private Geometry.PolarVector hookWidth;
        /// <summary>
        /// Cover values. Each holds a catalog entry in catalog mode, or an unnamed distance built
        /// from typed text in text-box mode.
        /// </summary>
        private Measures.NamedDistance cover;
        private Measures.NamedDistance coverLength;
        private Measures.NamedDistance coverWidth;
        private System.Windows.Forms.GroupBox groupBoxCover;
        private System.Windows.Forms.CheckBox checkBoxActive;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxLength;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxDiameterWidth;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxSpacingWidth;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxSpacingLength;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxDiameterLength;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private BarControls.BarComboBox comboBoxShapeLength;
        private BarControls.BarComboBox comboBoxShapeWidth;
        private System.Windows.Forms.PictureBox pictureBoxView;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBoxWidth;
        private System.Windows.Forms.PictureBox pictureBoxLength;
        private BarControls.BarComboBox comboBoxBarWidth;
        private BarControls.BarComboBox comboBoxBarLength;
        private BarControls.BarComboBox comboBoxHookLength;
        private System.Windows.Forms.GroupBox groupBoxWidth;
        private BarControls.BarComboBox comboBoxHookWidth;



        /// <summary>
        /// Only LoadSettings assigns this, and only to true, when the product type is REX_REXX.
        /// Once true it stays true for this instance.
        /// </summary>
        private bool useTextBoxes = false;
        /// <summary>
        /// The designer gives the combos these colours, but this code sets the same background
        /// colours and right alignment on each combo's inner EditBox too.
        /// </summary>
        public ReinfTopControl(REXExtension Ext) : base(Ext)
        {
            //
            // The InitializeComponent call is required for Windows Forms designer support.
            //
            InitializeComponent();

            ((TextBox)(comboBoxCover.EditBox)).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ((TextBox)(comboBoxCoverLength.EditBox)).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ((TextBox)(comboBoxCoverWidth.EditBox)).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            comboBoxCover.EditBox.ColorBackgroundDisabled = SystemColors.Control;
            comboBoxCoverLength.EditBox.ColorBackgroundDisabled = SystemColors.Control;
            comboBoxCoverWidth.EditBox.ColorBackgroundDisabled = SystemColors.Control;

            comboBoxCover.EditBox.ColorBackgroundStandard = SystemColors.Window;
            comboBoxCoverLength.EditBox.ColorBackgroundStandard = SystemColors.Window;
            comboBoxCoverWidth.EditBox.ColorBackgroundStandard = SystemColors.Window;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the three image lists created with it in InitializeComponent, so
            // disposing it releases them as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReinfTopControl));
            this.groupBoxCover = new System.Windows.Forms.GroupBox();
            this.comboBoxCover = new Autodesk.REX.Controls.REXComboBox();
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxLength = new System.Windows.Forms.GroupBox();
            this.editBoxDiameterLength = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.comboBoxCoverLength = new Autodesk.REX.Controls.REXComboBox();
            this.editBoxSpacingLength = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBoxLength = new System.Windows.Forms.PictureBox();
            this.comboBoxBarLength = new BarControls.BarComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxShapeLength = new BarControls.BarComboBox();
            this.comboBoxHookLength = new BarControls.BarComboBox();
            this.groupBoxWidth = new System.Windows.Forms.GroupBox();
            this.comboBoxCoverWidth = new Autodesk.REX.Controls.REXComboBox();
            this.editBoxSpacingWidth = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBoxDiameterWidth = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBoxWidth = new System.Windows.Forms.PictureBox();
            this.comboBoxBarWidth = new BarControls.BarComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxShapeWidth = new BarControls.BarComboBox();
            this.comboBoxHookWidth = new BarControls.BarComboBox();
            this.pictureBoxView = new System.Windows.Forms.PictureBox();
            this.imageListWidth = new System.Windows.Forms.ImageList(this.components);
            this.imageListLength = new System.Windows.Forms.ImageList(this.components);
            this.imageListDisabled = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxCover.SuspendLayout();
            this.groupBoxLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLength)).BeginInit();
            this.groupBoxWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBoxCover.Controls.Add(this.comboBoxCover);
            this.groupBoxCover.Controls.Add(this.checkBoxActive);
            this.groupBoxCover.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBoxCover, "groupBox1");
            this.groupBoxCover.Name = "groupBox1";
            this.groupBoxCover.TabStop = false;
            // 
            // editBox3
            // 
            this.comboBoxCover.BackColor = Color.LightCoral;
            this.comboBoxCover.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBoxCover.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.comboBoxCover.Complex = false;
            this.comboBoxCover.ComplexSeparator = ",";
            this.comboBoxCover.ComplexSpaceSeparator = false;
            this.comboBoxCover.ComplexUnitOnEnd = false;
            this.comboBoxCover.CorrectValue = "";
            this.comboBoxCover.DataType = Autodesk.REX.Controls.Common.EControlType.NoList;
            this.comboBoxCover.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxCover.DropDownWidthLimit = 400;
            this.comboBoxCover.Epsilon = 0;
            this.comboBoxCover.InvalidCharacters = "";
            resources.ApplyResources(this.comboBoxCover, "editBox3");
            this.comboBoxCover.MaxTokens = 0;
            this.comboBoxCover.MinTokens = 0;
            this.comboBoxCover.Name = "editBox3";
            this.comboBoxCover.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
            this.comboBoxCover.OriginalTextOnEnter = false;
            this.comboBoxCover.RangeMax = 0;
            this.comboBoxCover.RangeMin = 0;
            this.comboBoxCover.RememberCorrect = true;
            this.comboBoxCover.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Increment;
            this.comboBoxCover.RoundingIncrement = 0.01;
            this.comboBoxCover.Separator = ".";
            this.comboBoxCover.Tag = "UC_SectionDim";
            this.comboBoxCover.TextBoxMode = false;
            this.comboBoxCover.SelectedIndexChanged += new System.EventHandler(this.comboBoxCover_SelectedIndexChanged);
            this.comboBoxCover.TextChanged += new System.EventHandler(this.comboBoxCover_TextChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBoxActive, "checkBox1");
            this.checkBoxActive.Checked = true;
            this.checkBoxActive.CheckState = CheckState.Checked;
            this.checkBoxActive.Name = "checkBox1";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            this.checkBoxActive.CheckedChanged += new System.EventHandler(this.checkBoxActive_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            this.groupBoxLength.Controls.Add(this.editBoxDiameterLength);
            this.groupBoxLength.Controls.Add(this.comboBoxCoverLength);
            this.groupBoxLength.Controls.Add(this.editBoxSpacingLength);
            this.groupBoxLength.Controls.Add(this.label24);
            this.groupBoxLength.Controls.Add(this.label23);
            this.groupBoxLength.Controls.Add(this.label21);
            this.groupBoxLength.Controls.Add(this.label15);
            this.groupBoxLength.Controls.Add(this.label16);
            this.groupBoxLength.Controls.Add(this.pictureBoxLength);
            this.groupBoxLength.Controls.Add(this.comboBoxBarLength);
            this.groupBoxLength.Controls.Add(this.label2);
            this.groupBoxLength.Controls.Add(this.label9);
            this.groupBoxLength.Controls.Add(this.label12);
            this.groupBoxLength.Controls.Add(this.label13);
            this.groupBoxLength.Controls.Add(this.label14);
            this.groupBoxLength.Controls.Add(this.comboBoxShapeLength);
            this.groupBoxLength.Controls.Add(this.comboBoxHookLength);
            resources.ApplyResources(this.groupBoxLength, "groupBox3");
            this.groupBoxLength.Name = "groupBox3";
            this.groupBoxLength.TabStop = false;
            // 
            // editBox6
            // 
            this.editBoxDiameterLength.ColorBackgroundDisabled = SystemColors.Control;
            this.editBoxDiameterLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxDiameterLength.CorrectValue = "";
            this.editBoxDiameterLength.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NoList;
            resources.ApplyResources(this.editBoxDiameterLength, "editBox6");
            this.editBoxDiameterLength.Epsilon = 0;
            this.editBoxDiameterLength.InvalidCharacters = "";
            this.editBoxDiameterLength.Name = "editBox6";
            this.editBoxDiameterLength.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.editBoxDiameterLength.RangeMax = 0;
            this.editBoxDiameterLength.RangeMin = 0;
            this.editBoxDiameterLength.RememberCorrect = false;
            this.editBoxDiameterLength.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Increment;
            this.editBoxDiameterLength.RoundingIncrement = 0.01;
            this.editBoxDiameterLength.Separator = ".";
            this.editBoxDiameterLength.Tag = "UC_SectionDiam";
            // 
            // editBox4
            // 
            this.comboBoxCoverLength.BackColor = Color.LightCoral;
            this.comboBoxCoverLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBoxCoverLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.comboBoxCoverLength.Complex = false;
            this.comboBoxCoverLength.ComplexSeparator = ",";
            this.comboBoxCoverLength.ComplexSpaceSeparator = false;
            this.comboBoxCoverLength.ComplexUnitOnEnd = false;
            this.comboBoxCoverLength.CorrectValue = "";
            this.comboBoxCoverLength.DataType = Autodesk.REX.Controls.Common.EControlType.NoList;
            this.comboBoxCoverLength.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxCoverLength.DropDownWidthLimit = 400;
            this.comboBoxCoverLength.Epsilon = 0;
            this.comboBoxCoverLength.InvalidCharacters = "";
            resources.ApplyResources(this.comboBoxCoverLength, "editBox4");
            this.comboBoxCoverLength.MaxTokens = 0;
            this.comboBoxCoverLength.MinTokens = 0;
            this.comboBoxCoverLength.Name = "editBox4";
            this.comboBoxCoverLength.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
            this.comboBoxCoverLength.OriginalTextOnEnter = false;
            this.comboBoxCoverLength.RangeMax = 0;
            this.comboBoxCoverLength.RangeMin = 0;
            this.comboBoxCoverLength.RememberCorrect = true;
            this.comboBoxCoverLength.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Increment;
            this.comboBoxCoverLength.RoundingIncrement = 0.01;
            this.comboBoxCoverLength.Separator = ".";
            this.comboBoxCoverLength.Tag = "UC_SectionDim";
            this.comboBoxCoverLength.TextBoxMode = false;
            this.comboBoxCoverLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxCoverLength_SelectedIndexChanged);
            this.comboBoxCoverLength.TextChanged += new System.EventHandler(this.comboBoxCoverLength_TextChanged);
            // 
            // editBox1
            // 
            this.editBoxSpacingLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBoxSpacingLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxSpacingLength.CorrectValue = "";
            this.editBoxSpacingLength.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NoList;
            this.editBoxSpacingLength.Epsilon = 0;
            this.editBoxSpacingLength.InvalidCharacters = "";
            resources.ApplyResources(this.editBoxSpacingLength, "editBox1");
            this.editBoxSpacingLength.Name = "editBox1";
            this.editBoxSpacingLength.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.CrossOut;
            this.editBoxSpacingLength.RangeMax = 0;
            this.editBoxSpacingLength.RangeMin = 0;
            this.editBoxSpacingLength.RememberCorrect = false;
            this.editBoxSpacingLength.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Increment;
            this.editBoxSpacingLength.RoundingIncrement = 0.01;
            this.editBoxSpacingLength.Separator = ".";
            this.editBoxSpacingLength.Tag = "UC_SectionDim";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBoxLength, "pictureBox3");
            this.pictureBoxLength.Name = "pictureBox3";
            this.pictureBoxLength.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBoxBarLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBarLength.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBarLength, "comboBox1");
            this.comboBoxBarLength.Name = "comboBox1";
            this.comboBoxBarLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxBarLength_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBox3
            // 
            this.comboBoxShapeLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxShapeLength.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxShapeLength, "comboBox3");
            this.comboBoxShapeLength.Name = "comboBox3";
            this.comboBoxShapeLength.Tag = "N";
            this.comboBoxShapeLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxShapeLength_SelectedIndexChanged);
            // 
            // comboBox4
            // 
            this.comboBoxHookLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHookLength.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxHookLength, "comboBox4");
            this.comboBoxHookLength.Name = "comboBox4";
            this.comboBoxHookLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxHookLength_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBoxWidth.Controls.Add(this.comboBoxCoverWidth);
            this.groupBoxWidth.Controls.Add(this.editBoxSpacingWidth);
            this.groupBoxWidth.Controls.Add(this.editBoxDiameterWidth);
            this.groupBoxWidth.Controls.Add(this.label26);
            this.groupBoxWidth.Controls.Add(this.label25);
            this.groupBoxWidth.Controls.Add(this.label22);
            this.groupBoxWidth.Controls.Add(this.label18);
            this.groupBoxWidth.Controls.Add(this.label17);
            this.groupBoxWidth.Controls.Add(this.pictureBoxWidth);
            this.groupBoxWidth.Controls.Add(this.comboBoxBarWidth);
            this.groupBoxWidth.Controls.Add(this.label10);
            this.groupBoxWidth.Controls.Add(this.label1);
            this.groupBoxWidth.Controls.Add(this.label7);
            this.groupBoxWidth.Controls.Add(this.label4);
            this.groupBoxWidth.Controls.Add(this.label11);
            this.groupBoxWidth.Controls.Add(this.comboBoxShapeWidth);
            this.groupBoxWidth.Controls.Add(this.comboBoxHookWidth);
            resources.ApplyResources(this.groupBoxWidth, "groupBox2");
            this.groupBoxWidth.Name = "groupBox2";
            this.groupBoxWidth.TabStop = false;
            // 
            // editBox5
            // 
            this.comboBoxCoverWidth.BackColor = Color.LightCoral;
            this.comboBoxCoverWidth.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBoxCoverWidth.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.comboBoxCoverWidth.Complex = false;
            this.comboBoxCoverWidth.ComplexSeparator = ",";
            this.comboBoxCoverWidth.ComplexSpaceSeparator = false;
            this.comboBoxCoverWidth.ComplexUnitOnEnd = false;
            this.comboBoxCoverWidth.CorrectValue = "";
            this.comboBoxCoverWidth.DataType = Autodesk.REX.Controls.Common.EControlType.NoList;
            this.comboBoxCoverWidth.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxCoverWidth.DropDownWidthLimit = 400;
            this.comboBoxCoverWidth.Epsilon = 0;
            this.comboBoxCoverWidth.InvalidCharacters = "";
            resources.ApplyResources(this.comboBoxCoverWidth, "editBox5");
            this.comboBoxCoverWidth.MaxTokens = 0;
            this.comboBoxCoverWidth.MinTokens = 0;
            this.comboBoxCoverWidth.Name = "editBox5";
            this.comboBoxCoverWidth.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
            this.comboBoxCoverWidth.OriginalTextOnEnter = false;
            this.comboBoxCoverWidth.RangeMax = 0;
            this.comboBoxCoverWidth.RangeMin = 0;
            this.comboBoxCoverWidth.RememberCorrect = true;
            this.comboBoxCoverWidth.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Increment;
            this.comboBoxCoverWidth.RoundingIncrement = 0.01;
            this.comboBoxCoverWidth.Separator = ".";
            this.comboBoxCoverWidth.Tag = "UC_SectionDim";
            this.comboBoxCoverWidth.TextBoxMode = false;
            this.comboBoxCoverWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxCoverWidth_SelectedIndexChanged);
            this.comboBoxCoverWidth.TextChanged += new System.EventHandler(this.comboBoxCoverWidth_TextChanged);
            // 
            // editBox2
            // 
            this.editBoxSpacingWidth.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBoxSpacingWidth.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxSpacingWidth.CorrectValue = "";
            this.editBoxSpacingWidth.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NoList;
            this.editBoxSpacingWidth.Epsilon = 0;
            this.editBoxSpacingWidth.InvalidCharacters = "";
            resources.ApplyResources(this.editBoxSpacingWidth, "editBox2");
            this.editBoxSpacingWidth.Name = "editBox2";
            this.editBoxSpacingWidth.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.CrossOut;
            this.editBoxSpacingWidth.RangeMax = 0;
            this.editBoxSpacingWidth.RangeMin = 0;
            this.editBoxSpacingWidth.RememberCorrect = false;
            this.editBoxSpacingWidth.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Increment;
            this.editBoxSpacingWidth.RoundingIncrement = 0.01;
            this.editBoxSpacingWidth.Separator = ".";
            this.editBoxSpacingWidth.Tag = "UC_SectionDim";
            // 
            // editBox7
            // 
            this.editBoxDiameterWidth.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBoxDiameterWidth.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxDiameterWidth.CorrectValue = "";
            this.editBoxDiameterWidth.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NoList;
            this.editBoxDiameterWidth.Epsilon = 0;
            this.editBoxDiameterWidth.InvalidCharacters = "";
            resources.ApplyResources(this.editBoxDiameterWidth, "editBox7");
            this.editBoxDiameterWidth.Name = "editBox7";
            this.editBoxDiameterWidth.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.editBoxDiameterWidth.RangeMax = 0;
            this.editBoxDiameterWidth.RangeMin = 0;
            this.editBoxDiameterWidth.RememberCorrect = false;
            this.editBoxDiameterWidth.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Increment;
            this.editBoxDiameterWidth.RoundingIncrement = 0.01;
            this.editBoxDiameterWidth.Separator = ".";
            this.editBoxDiameterWidth.Tag = "UC_SectionDiam";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBoxWidth, "pictureBox2");
            this.pictureBoxWidth.Name = "pictureBox2";
            this.pictureBoxWidth.TabStop = false;
            // 
            // comboBox5
            // 
            this.comboBoxBarWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBarWidth.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBarWidth, "comboBox5");
            this.comboBoxBarWidth.Name = "comboBox5";
            this.comboBoxBarWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxBarWidth_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // comboBox8
            // 
            this.comboBoxShapeWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxShapeWidth.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxShapeWidth, "comboBox8");
            this.comboBoxShapeWidth.Name = "comboBox8";
            this.comboBoxShapeWidth.Tag = "N";
            this.comboBoxShapeWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxShapeWidth_SelectedIndexChanged);
            // 
            // comboBox6
            // 
            this.comboBoxHookWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHookWidth.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxHookWidth, "comboBox6");
            this.comboBoxHookWidth.Name = "comboBox6";
            this.comboBoxHookWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxHookWidth_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBoxView.BackColor = Color.White;
            resources.ApplyResources(this.pictureBoxView, "pictureBox1");
            this.pictureBoxView.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxView.InitialImage = null;
            this.pictureBoxView.Name = "pictureBox1";
            this.pictureBoxView.TabStop = false;
            // 
            // imageList1
            // 
            this.imageListWidth.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListWidth, "imageList1");
            this.imageListWidth.TransparentColor = Color.Transparent;
            // 
            // imageList2
            // 
            this.imageListLength.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListLength, "imageList2");
            this.imageListLength.TransparentColor = Color.Transparent;
            // 
            // imageList3
            // 
            this.imageListDisabled.ColorDepth = ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListDisabled, "imageList3");
            this.imageListDisabled.TransparentColor = Color.Transparent;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCover);
            this.Controls.Add(this.groupBoxWidth);
            this.Controls.Add(this.groupBoxLength);
            this.Controls.Add(this.pictureBoxView);
            this.Name = "UserControlReinfTop";
            this.groupBoxCover.ResumeLayout(false);
            this.groupBoxCover.PerformLayout();
            this.groupBoxLength.ResumeLayout(false);
            this.groupBoxLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLength)).EndInit();
            this.groupBoxWidth.ResumeLayout(false);
            this.groupBoxWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxView)).EndInit();
            this.ResumeLayout(false);

		}


		/// <summary>
		/// The cast throws if ThisExtension is not a FootingSpreadExtension.
		/// </summary>
		public void RegisterPanel()
		{
		    Editors.Dispatcher.Register(((FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension), this);
		}

		/// <summary>
		/// Loads the saved parameters into the panel. The order matters: units and limits are
		/// registered first, then the lists are filled, the cached entries are set, and the
		/// selections are made. The checkbox is set last, once isLoaded is true.
		/// </summary>
		public void LoadSettings()
		{
            isLoaded = false;

            FootingSpreadReinforcement.FootingSpreadExtension _Ext = (FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;

            data = _Ext.ExtensionData();

            // The binder maps string keys to edit boxes. Later code reads and writes spacing and
            // diameter values through these keys ("sl", "sb", "fil", "fib").
            unitBinder = new UnitBinding.EditUnitBinder(ThisExtension, 7, _Ext.ThisApplication.Context2.Product.Type);
            SpreadFootingRebar.SpreadFootingData.BottomRebarParams xml = data.BottomParams;
            unitBinder.Register(editBoxSpacingLength, "sl");
            unitBinder.Register(editBoxSpacingWidth, "sb");

            // temp1, temp2 and temp3 are never added to any Controls collection. They exist only
            // as registrations in unitBinder under the keys "cover", "coverl" and "coverb".
            EditBox temp1 = new EditBox();
            temp1.Name = "temp1";
            unitBinder.Register(temp1, "cover");


            EditBox temp2 = new EditBox();
            temp2.Name = "temp2";
            unitBinder.Register(temp2, "coverl");


            EditBox temp3 = new EditBox();
            temp3.Name = "temp3";
            unitBinder.Register(temp3, "coverb");

            // In text-box mode the combos shrink to 85 pixels and units and limits attach to their
            // inner EditBox. Otherwise they are 132 pixels wide and the combo itself is
            // registered. Each box gets a base-unit maximum and minimum taken from a
            // BottomRebarParams method.
            if (_Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_REXX)
            {


                useTextBoxes = true;

                comboBoxCover.TextBoxMode = true;
                comboBoxCoverLength.TextBoxMode = true;
                comboBoxCoverWidth.TextBoxMode = true;


                comboBoxCover.Size = new Size(85, 21);
                comboBoxCoverLength.Size = new Size(85, 21);
                comboBoxCoverWidth.Size = new Size(85, 21);

                ThisExtension.DFM.AddUnitObject(comboBoxCover.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(comboBoxCoverLength.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(comboBoxCoverWidth.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);

                ThisExtension.DFM.SetBaseMaxValue(comboBoxCover.EditBox, true, xml.MaxLength());
                ThisExtension.DFM.SetBaseMaxValue(comboBoxCoverLength.EditBox, true, xml.MaxEdgeAcross());
                ThisExtension.DFM.SetBaseMaxValue(comboBoxCoverWidth.EditBox, true, xml.MaxEdgeAlong());

                ThisExtension.DFM.SetBaseMinValue(comboBoxCover.EditBox, true, xml.MinClearance());
                ThisExtension.DFM.SetBaseMinValue(comboBoxCoverLength.EditBox, true, xml.MinSpacing());
                ThisExtension.DFM.SetBaseMinValue(comboBoxCoverWidth.EditBox, true, xml.MinCover());
            }
            else
            {

                comboBoxCover.TextBoxMode = false;
                comboBoxCoverLength.TextBoxMode = false;
                comboBoxCoverWidth.TextBoxMode = false;

                comboBoxCover.Size = new Size(132, 21);
                comboBoxCoverLength.Size = new Size(132, 21);
                comboBoxCoverWidth.Size = new Size(132, 21);

                ThisExtension.DFM.AddUnitObject(comboBoxCover, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(comboBoxCoverLength, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(comboBoxCoverWidth, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);

                ThisExtension.DFM.SetBaseMaxValue(comboBoxCover, true, xml.MaxLength());
                ThisExtension.DFM.SetBaseMaxValue(comboBoxCoverLength, true, xml.MaxEdgeAcross());
                ThisExtension.DFM.SetBaseMaxValue(comboBoxCoverWidth, true, xml.MaxEdgeAlong());

                ThisExtension.DFM.SetBaseMinValue(comboBoxCover, true, xml.MinClearance());
                ThisExtension.DFM.SetBaseMinValue(comboBoxCoverLength, true, xml.MinSpacing());
                ThisExtension.DFM.SetBaseMinValue(comboBoxCoverWidth, true, xml.MinCover());

            }

            // The diameter boxes must be registered before the SelectItem calls below. Selecting a
            // bar runs FillShapes, which writes the bar diameter through the key "fil" or "fib".
            unitBinder.Register(editBoxDiameterLength, "fil");
            unitBinder.Register(editBoxDiameterWidth, "fib");

            // Spacing limits. For example, "sl" may not exceed xml.HalfBottomLength() and may not
            // fall below xml.DoubleMinCover().
            unitBinder.SetMaxValue("sl", true, xml.HalfBottomLength());
            unitBinder.SetMaxValue("sb", true, xml.HalfBottomWidth());


            unitBinder.SetMinValue("sl", true, xml.DoubleMinCover());
            unitBinder.SetMinValue("sb", true, xml.DoubleMinClearance());

            // SaveSettings reads "sl" and "sb" back into these same two properties, so the pair
            // round-trips unchanged if the user edits nothing.
            unitBinder.SetValue("sl", xml.CoverAlong);
            unitBinder.SetValue("sb", xml.CoverAcross);



            // Text-box mode puts the stored numbers straight into the boxes. Catalog mode first
            // tries to fill each combo from the catalog cover entries, preselecting the saved
            // entry. It writes the stored number only when FillCoverCombo returns false.
            if (useTextBoxes)
                {

                    ThisExtension.DFM.SetDataBase(comboBoxCover.EditBox, xml.LengthAlong);
                    ThisExtension.DFM.SetDataBase(comboBoxCoverLength.EditBox, xml.EdgeAlong);
                    ThisExtension.DFM.SetDataBase(comboBoxCoverWidth.EditBox, xml.EdgeAcross);
                }
                else
                {
                    if (!data.FillCoverCombo(comboBoxCover, data.BarCatalog.CoverEntries(), xml.CoverEntry))
                    {
                        ThisExtension.DFM.SetDataBase(comboBoxCover, xml.LengthAlong);
                    }
                    if (!data.FillCoverCombo(comboBoxCoverLength, data.BarCatalog.CoverEntries(), xml.AltCoverEntry))
                    {
                        ThisExtension.DFM.SetDataBase(comboBoxCoverLength, xml.EdgeAlong);
                    }
                    if (!data.FillCoverCombo(comboBoxCoverWidth, data.BarCatalog.CoverEntries(), xml.ExtraCoverEntry))
                    {
                        ThisExtension.DFM.SetDataBase(comboBoxCoverWidth, xml.EdgeAcross);
                    }

                }

            
            // Clears and refills the bar and hook combos. It must come before the SelectItem
            // calls, which need the lists populated.
            FillLists();

            // The cached fields are set before the bars are selected. The bar handlers pass
            // shapeLength and shapeWidth into FillShapes, which is how the saved shape gets
            // reselected.
            barLength = xml.BarEntry;
            shapeLength = xml.BarInstance;
            hookLength = xml.HookEntry;
            barWidth = xml.SecondBarEntry;
            shapeWidth = xml.SecondBarInstance;
            hookWidth = xml.SecondHookEntry;

            // This replaces any cover value the cover handlers stored while the combos were being
            // filled, so the cached covers start as the saved entries.
            cover = xml.CoverEntry;
            coverLength = xml.AltCoverEntry;
            coverWidth = xml.ExtraCoverEntry;



            // With an empty catalog the combos stay unselected and the cached entries keep the
            // saved values.
            if (comboBoxBarLength.Items.Count > 0)
                comboBoxBarLength.SelectItem(barLength);
            if (comboBoxHookLength.Items.Count > 0)
                comboBoxHookLength.SelectItem(hookLength);
            if (comboBoxBarWidth.Items.Count > 0)
                comboBoxBarWidth.SelectItem(barWidth);
            if (comboBoxHookWidth.Items.Count > 0)
                comboBoxHookWidth.SelectItem(hookWidth);

            // FillLists has just disabled both shape combos, so this re-enables them only for
            // REX_REXX.
            comboBoxShapeLength.Enabled = (_Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_REXX);
            comboBoxShapeWidth.Enabled = (_Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_REXX);


            UpdatePictures();

            // Setting true and then UseSlope forces a CheckedChanged event whenever UseSlope is
            // false, since WinForms raises it only on an actual change. That runs the disable
            // path, which saves, clears the selections and redraws. If UseSlope is true and the
            // box was already checked, no event fires at all.
            isLoaded = true;
            checkBoxActive.Checked = true;
            checkBoxActive.Checked = xml.UseSlope;




        }


        #region FooDataController

		/// <summary>
		/// Set by LoadSettings. It stays null until then, which SaveSettings checks for.
		/// </summary>
		SpreadFootingRebar.SpreadFootingData data;
		UnitBinding.EditUnitBinder unitBinder;
		/// <summary>
		/// False while LoadSettings fills controls. True afterwards, which lets the checkbox
		/// handler act.
		/// </summary>
		bool isLoaded;

        /// <summary>
        /// Does nothing before LoadSettings has run. It writes both catalog indices and the cached
        /// entry objects, so the stored parameters carry the same choice twice: by position and by
        /// object/name.
        /// </summary>
        public void SaveSettings()
        {
            if(data != null && unitBinder != null)
            {

               
                SpreadFootingRebar.SpreadFootingData.BottomRebarParams xml = data.BottomParams;

                // The indices come from name lookups against the current combo selections. When a
                // combo has no selected item, for example after ApplyActiveState cleared it, they
                // come back as -1, while the cached entry fields still hold the last choice.
                xml.BarIndex = GetBarLengthIndex();
                xml.InstanceIndex = GetShapeLengthIndex();
                xml.SecondInstanceIndex = GetShapeWidthIndex();

                xml.HookIndex = GetHookLengthIndex();
                xml.SecondBarIndex = GetBarWidthIndex();
                xml.SecondHookIndex = GetHookWidthIndex();
                xml.BarEntry = barLength;
                xml.SecondBarEntry = barWidth;
                xml.HookEntry = hookLength;
                xml.SecondHookEntry = hookWidth;
                xml.BarInstance = shapeLength;
                xml.SecondBarInstance = shapeWidth;

                xml.BarName = barLength.GetName();
                xml.InstanceName = shapeLength.GetDefinition().GetName();
                xml.HookName = hookLength.GetName();
                xml.SecondBarName = barWidth.GetName();
                xml.SecondHookName = hookWidth.GetName();
                xml.SecondInstanceName = shapeWidth.GetDefinition().GetName();

                // Spacing values come back through the unit binder keys registered in
                // LoadSettings, in base units.
                xml.CoverAlong = unitBinder.GetValue("sl");
                xml.CoverAcross = unitBinder.GetValue("sb");

                // Text-box mode reads the numbers from the edit boxes. Catalog mode takes the
                // distance of the cached cover entry, and leaves the stored value unchanged when
                // that entry is null.
                if (useTextBoxes)
                    {
                    xml.LengthAlong = ThisExtension.DFM.GetDataBase(comboBoxCover.EditBox);
                    xml.EdgeAlong = ThisExtension.DFM.GetDataBase(comboBoxCoverLength.EditBox);
                    xml.EdgeAcross = ThisExtension.DFM.GetDataBase(comboBoxCoverWidth.EditBox);
                        
                    }
                    else
                    {
                        if(cover != null)
                        {
                            xml.LengthAlong = cover.Distance;
                        }
                        if(coverLength != null)
                        {
                            xml.EdgeAlong = coverLength.Distance;
                        }
                        if(coverWidth != null)
                        {
                            xml.EdgeAcross = coverWidth.Distance;
                        }
                    }


                xml.CoverEntry = cover;
                xml.AltCoverEntry = coverLength;
                xml.ExtraCoverEntry = coverWidth;

                xml.CoverIndex = GetCoverIndex();
                xml.AltCoverIndex = GetCoverLengthIndex();
                xml.ExtraCoverIndex = GetCoverWidthIndex();
                


                // Names are written only in catalog mode; text-box entries are built with an empty
                // name.
                if (!useTextBoxes && cover != null)
                    xml.CoverName = cover.GetName();
                if (!useTextBoxes && coverLength != null)
                    xml.AltCoverName = coverLength.GetName();
                if (!useTextBoxes && coverWidth != null)
                    xml.ExtraCoverName = coverWidth.GetName();


                xml.UseSlope = checkBoxActive.Checked;
            }
        }

        /// <summary>
        /// Returns the position of the selected shape within the selected bar's own shape list, not
        /// a position in any global list. It compares definition names to the selected item's
        /// string form; appending "" turns the item into its ToString text. The first matching name
        /// wins, and the method returns -1 when nothing is selected or no name matches.
        /// </summary>
        int GetShapeLengthIndex()
        {
            RebarShapes.BarSize bar = data.BarCatalog.GetBarEntryAt(GetBarLengthIndex());
            if(comboBoxShapeLength.GetSelectedItem() != null)
            {
                for (int i = 0; i < bar.ShapeCount(); i++)
                {
                    if (bar.GetShapeAt(i).GetDefinition().GetName() == comboBoxShapeLength.GetSelectedItem() + "")
                    {
                        return i;
                    }

                }
            }
            return -1;
        }
        int GetShapeWidthIndex()
        {
            RebarShapes.BarSize bar = data.BarCatalog.GetBarEntryAt(GetBarWidthIndex());
           
            if(comboBoxShapeWidth.GetSelectedItem() != null)
            {
                for (int i = 0; i < bar.ShapeCount(); i++)
                {
                    if (bar.GetShapeAt(i).GetDefinition().GetName() == comboBoxShapeWidth.GetSelectedItem() + "")
                    {
                        return i;
                    }

                }
            }
            return -1;
        }

        /// <summary>
        /// A linear search of the catalog hooks by name. It returns the first index whose name
        /// equals the selected item's text, or -1 when nothing is selected or no name matches.
        /// Duplicate names therefore resolve to the earliest entry.
        /// </summary>
        int GetHookLengthIndex()
        {
            if (comboBoxHookLength.GetSelectedItem() != null)

                for (int i = 0; i < data.BarCatalog.HookEntryCount(); ++i)
                {

                    Geometry.PolarVector hook = data.BarCatalog.GetHookEntryAt(i);

                    if (hook.GetName() == comboBoxHookLength.GetSelectedItem() + "")
                    {
                        return i;
                    }
                }

            return -1;

        }

        int GetHookWidthIndex()
        {
            if (comboBoxHookWidth.GetSelectedItem() != null)

                for (int i = 0; i < data.BarCatalog.HookEntryCount(); ++i)
                {

                    Geometry.PolarVector hook = data.BarCatalog.GetHookEntryAt(i);

                    if (hook.GetName() == comboBoxHookWidth.GetSelectedItem() + "")
                    {
                        return i;
                    }
                }

            return -1;
        }

        /// <summary>
        /// The same name search as for hooks, over the catalog bar entries. The first match is
        /// returned; otherwise the result is -1.
        /// </summary>
        int GetBarLengthIndex()
        {
            if (comboBoxBarLength.GetSelectedItem() != null)

                for (int i = 0; i < data.BarCatalog.BarEntryCount(); ++i)
                {
                    RebarShapes.BarSize bar = data.BarCatalog.GetBarEntryAt(i);
                    if (bar.GetName() == comboBoxBarLength.GetSelectedItem() + "")
                    {
                        return i;
                    }
                }

            return -1;

        }

        int GetBarWidthIndex()
        {
            if (comboBoxBarWidth.GetSelectedItem() != null)

                for (int i = 0; i < data.BarCatalog.BarEntryCount(); ++i)
                {
                    RebarShapes.BarSize bar = data.BarCatalog.GetBarEntryAt(i);
                    if (bar.GetName() == comboBoxBarWidth.GetSelectedItem() + "")
                    {
                        return i;
                    }
                }

            return -1;

        }

        /// <summary>
        /// The cover positions are delegated to the catalog, which looks up the cached
        /// NamedDistance objects.
        /// </summary>
        int GetCoverIndex()
        {
            return data.BarCatalog.IndexOfCoverEntry(cover);
        }

        int GetCoverLengthIndex()
        {
            return data.BarCatalog.IndexOfCoverEntry(coverLength);
        }

        int GetCoverWidthIndex()
        {
            return data.BarCatalog.IndexOfCoverEntry(coverWidth);
        }

        /// <summary>
        /// Builds the image tables UpdatePictures indexes: four images each in imageListWidth and
        /// imageListLength (0–3) and six in imageListDisabled (0–5). Clearing first keeps the
        /// counts fixed when LoadSettings runs again.
        /// </summary>
        private void FillLists()
        {
            imageListWidth.Images.Clear();
            imageListLength.Images.Clear();
            imageListDisabled.Images.Clear();
            
            imageListWidth.Images.Add(Images.TopReinf12);
            imageListWidth.Images.Add(Images.TopReinf22);
            imageListWidth.Images.Add(Images.TopReinf42);
            imageListWidth.Images.Add(Images.TopReinf52);
            
            imageListLength.Images.Add(Images.TopReinf11);
            imageListLength.Images.Add(Images.TopReinf21);
            imageListLength.Images.Add(Images.TopReinf41);
            imageListLength.Images.Add(Images.TopReinf51);
            
            imageListDisabled.Images.Add(Images.TopReinf1Not);
            imageListDisabled.Images.Add(Images.TopReinf2Not);
            imageListDisabled.Images.Add(Images.TopReinf3Not);
            imageListDisabled.Images.Add(Images.TopReinf4Not);
            imageListDisabled.Images.Add(Images.TopReinf5Not);
            imageListDisabled.Images.Add(Images.TopReinf6Not);

            // The shape combos are only cleared here. FillShapes refills them from the selected
            // bar each time a bar is chosen.
            comboBoxBarLength.Items.Clear();
            comboBoxShapeLength.Items.Clear();
            comboBoxHookLength.Items.Clear();
            comboBoxBarWidth.Items.Clear();
            comboBoxHookWidth.Items.Clear();
            comboBoxShapeWidth.Items.Clear();

            // The diameter boxes only display the selected bar's diameter. SetControlsEnabled
            // never re-enables boxes tagged "UC_SectionDiam", so they stay disabled.
            editBoxDiameterLength.Enabled = false;
            editBoxDiameterWidth.Enabled = false;
            comboBoxShapeLength.Enabled = false;
            comboBoxShapeWidth.Enabled = false;

            comboBoxShapeLength.BackColor = System.Drawing.SystemColors.Window;
            comboBoxShapeWidth.BackColor = System.Drawing.SystemColors.Window;

            // Both directions are offered the same hook and bar collections, so one catalog index
            // means the same entry in either combo.
            System.Collections.ObjectModel.ReadOnlyCollection<Geometry.PolarVector> hooks = data.BarCatalog.HookEntries();

            comboBoxHookLength.FillHooks(hooks);
            comboBoxHookWidth.FillHooks(hooks);

            System.Collections.ObjectModel.ReadOnlyCollection<RebarShapes.BarSize> bars = data.BarCatalog.BarEntries();

            comboBoxBarLength.FillBars(bars);
            comboBoxBarWidth.FillBars(bars);

        }

        

        /// <summary>
        /// Rebuilds shapeCombo for the bar selected in barCombo and shows that bar's diameter
        /// through the unit key ("fil" or "fib"). If no bar is selected, the combo is left empty
        /// and the diameter is untouched. The method then tries the cached shape, and falls back to
        /// the first item when nothing ends up selected. For example, if the cached shape belongs
        /// to a different bar and is not reselected, index 0 is chosen, and the shape handler
        /// updates the cache to it.
        /// </summary>
        void FillShapes(BarControls.BarComboBox barCombo, BarControls.BarComboBox shapeCombo, am.BarBendShape shape, string key) 
        {
            RebarShapes.BarSize bar = barCombo.GetSelectedItem() as RebarShapes.BarSize;

                shapeCombo.Items.Clear();
                if (bar != null)
                {
                    // The diameter stays 0 if the catalog has no bar entries, even though a bar
                    // object was selected.
                    double diameter = 0;
                    if (data.BarCatalog.BarEntryCount() > 0)
                    {
                        diameter = bar.GetDiameter();
                        shapeCombo.FillShapes(bar.GetShapes());
                    }

                    unitBinder.SetValue(key, diameter);

                    if (shape != null && shapeCombo.Items.Count > 0)
                        shapeCombo.SelectItem(shape);

                    if (shapeCombo.GetSelectedItem() == null && shapeCombo.Items.Count > 0)
                        shapeCombo.SelectedIndex = 0;
                }
            

        }

        /// <summary>
        /// When checked, the selections are restored: cached bars and hooks in both modes, xml
        /// values for covers in text-box mode, and cached cover entries in catalog mode. When
        /// unchecked, the current choices are saved before every bar, hook and cover combo is
        /// cleared. The handlers ignore index -1, so the cached fields survive for the next
        /// restore.
        /// </summary>
        private void ApplyActiveState()
        {

            SpreadFootingRebar.SpreadFootingData.BottomRebarParams xml = data.BottomParams;
            if (checkBoxActive.Checked)
            {
                if (comboBoxBarLength.Items.Count > 0)
                    comboBoxBarLength.SelectItem(barLength);
                if (comboBoxHookLength.Items.Count > 0)
                    comboBoxHookLength.SelectItem(hookLength);
                if (comboBoxBarWidth.Items.Count > 0)
                    comboBoxBarWidth.SelectItem(barWidth);
                if (comboBoxHookWidth.Items.Count > 0)
                    comboBoxHookWidth.SelectItem(hookWidth);

                if (useTextBoxes)
                {
                    ThisExtension.DFM.SetDataBase(comboBoxCover.EditBox, xml.LengthAlong);
                    ThisExtension.DFM.SetDataBase(comboBoxCoverLength.EditBox, xml.EdgeAlong);
                    ThisExtension.DFM.SetDataBase(comboBoxCoverWidth.EditBox, xml.EdgeAcross);
                }
                else
                {
                    if (!data.FillCoverCombo(comboBoxCover, data.BarCatalog.CoverEntries(), cover))
                    {
                        ThisExtension.DFM.SetDataBase(comboBoxCover, xml.LengthAlong);
                    }
                    if (!data.FillCoverCombo(comboBoxCoverLength, data.BarCatalog.CoverEntries(), coverLength))
                    {
                        ThisExtension.DFM.SetDataBase(comboBoxCoverLength, xml.EdgeAlong);
                    }
                    if (!data.FillCoverCombo(comboBoxCoverWidth, data.BarCatalog.CoverEntries(), coverWidth))
                    {
                        ThisExtension.DFM.SetDataBase(comboBoxCoverWidth, xml.EdgeAcross);
                    }

                }
            }
            else
            {
                // SaveSettings runs before the clears below, while the combos still hold their
                // selections, so the stored indices and names reflect the real choice.
                SaveSettings();

                comboBoxBarLength.SelectedIndex = -1;
                comboBoxHookLength.SelectedIndex = -1;
                comboBoxBarWidth.SelectedIndex = -1;
                comboBoxHookWidth.SelectedIndex = -1;

                comboBoxCover.SelectedIndex = -1;
                comboBoxCoverLength.SelectedIndex = -1;
                comboBoxCoverWidth.SelectedIndex = -1;


            }


        }

        /// <summary>
        /// Walks the control tree recursively and treats each control by its type. Controls of any
        /// other type, such as the checkbox itself, keep their Enabled state, so the user can
        /// always turn the panel back on.
        /// </summary>
        private void SetControlsEnabled(Control.ControlCollection controls, bool enabled)
        {
            foreach (Control c in controls)
            {


                EditBox editBox = c as EditBox;


                var numericUpDown = c as NumericUpDown;

                

                // The back colour changes on the side where the control is enabled, before it is
                // disabled and after it is enabled.
                if (numericUpDown != null)
                {
                    if (enabled)
                    {

                        numericUpDown.Enabled = enabled;
                        numericUpDown.BackColor = SystemColors.Window;
                    }
                    else
                    {

                        numericUpDown.BackColor = SystemColors.Control;
                        numericUpDown.Enabled = enabled;

                    }
                }
                else if(editBox != null)
                {
                    // Every edit box crosses out when disabled. Boxes tagged "UC_SectionDiam"
                    // never have Enabled changed here and only switch back to Clear when the panel
                    // is enabled.
                    editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.CrossOut;
                    if (editBox.Tag.ToString() != "UC_SectionDiam")
                    {
                        editBox.Enabled = enabled;
                    }
                    else
                    {
                        if (enabled)
                        {
                            editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
                        }
                    }
                }
                                                                
                Label label = c as Label;
                if(label != null)
                {
                    if (enabled)
                        label.ForeColor = SystemColors.ControlText;
                    else
                        label.ForeColor = SystemColors.ControlDark;
                }


                // Both the combo and its inner EditBox are switched, because in text-box mode the
                // user types into the EditBox.
                var rexComboBox = c as REXComboBox;
                if (rexComboBox != null)
                {
                        if (enabled)
                        {
                            rexComboBox.Enabled = enabled;
                            rexComboBox.BackColor = SystemColors.Window;
                            rexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
                            rexComboBox.EditBox.Enabled = enabled;
                            rexComboBox.EditBox.BackColor = SystemColors.Window;
                            rexComboBox.EditBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
                        }
                        else
                        {
                            rexComboBox.BackColor = SystemColors.Control;
                            rexComboBox.Enabled = enabled;
                            rexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.CrossOut;
                            rexComboBox.EditBox.BackColor = SystemColors.Control;
                            rexComboBox.EditBox.Enabled = enabled;
                            rexComboBox.EditBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.CrossOut;
                        }

                }
                else
                {
                    // Combos with a Tag, such as the shape combos tagged "N", only change colour
                    // in catalog mode and keep the Enabled value LoadSettings gave them. Untagged
                    // combos, and all combos in text-box mode, are really enabled or disabled.
                    var comboBox = c as ComboBox;
                    if (comboBox != null)
                    {
                        if (comboBox.Tag != null && !useTextBoxes)
                        {
                            if (enabled)
                                comboBox.BackColor = SystemColors.Window;
                            else
                                comboBox.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            if (enabled)
                            {
                                comboBox.Enabled = enabled;
                                comboBox.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                comboBox.BackColor = SystemColors.Control;
                                comboBox.Enabled = enabled;
                            }
                        }
                    }

                    
                }
                // Recursion reaches controls inside the group boxes, which the top-level
                // collection does not list directly.
                if (c.Controls.Count > 0)
                {
                    SetControlsEnabled(c.Controls, enabled);
                }

            }
        }

        #endregion

        #region FooViewController
        /// <summary>
        /// The cache updates only for a real selection, but the shapes are always rebuilt. A
        /// cleared bar leaves the shape list empty and the diameter unchanged.
        /// </summary>
        void comboBoxBarLength_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxBarLength.SelectedIndex >= 0)
                barLength = comboBoxBarLength.GetSelectedItem() as RebarShapes.BarSize;

            FillShapes(comboBoxBarLength, comboBoxShapeLength, shapeLength, "fil");

        }

        void comboBoxHookLength_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxHookLength.SelectedIndex >= 0)
                hookLength = comboBoxHookLength.GetSelectedItem() as Geometry.PolarVector;

            
        }

        void comboBoxBarWidth_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxBarWidth.SelectedIndex >= 0)
                barWidth = comboBoxBarWidth.GetSelectedItem() as RebarShapes.BarSize;

            FillShapes(comboBoxBarWidth, comboBoxShapeWidth, shapeWidth, "fib");

        }

        void comboBoxHookWidth_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxHookWidth.SelectedIndex >= 0)
                hookWidth = comboBoxHookWidth.GetSelectedItem() as Geometry.PolarVector;


        }

        void comboBoxShapeLength_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxShapeLength.SelectedIndex >= 0)
                shapeLength = comboBoxShapeLength.GetSelectedItem() as am.BarBendShape;



        }

        void comboBoxShapeWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxShapeWidth.SelectedIndex >= 0)
                shapeWidth = comboBoxShapeWidth.GetSelectedItem() as am.BarBendShape;
        }

        /// <summary>
        /// Does nothing during LoadSettings. Controls are switched first, then ApplyActiveState may
        /// save and clear, and finally the pictures are redrawn for the new checkbox state.
        /// </summary>
        void checkBoxActive_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!isLoaded)
                return;

            SetControlsEnabled(this.Controls, checkBoxActive.Checked);
            ApplyActiveState();
            UpdatePictures();
        }

        /// <summary>
        /// The combo index is used directly as the catalog cover index, so item i of the combo must
        /// be cover entry i as filled by FillCoverCombo.
        /// </summary>
        void comboBoxCover_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!comboBoxCover.TextBoxMode)
            {
                if (comboBoxCover.SelectedIndex >= 0)
                    cover = data.BarCatalog.GetCoverEntryAt(comboBoxCover.SelectedIndex);
            }
        }

        /// <summary>
        /// Reads the typed value in base units. Only values above 0.0001 replace the cover, so
        /// empty, zero or negative input keeps the previous entry. Typing 0, for instance, leaves
        /// cover as it was.
        /// </summary>
        void comboBoxCover_TextChanged(object sender, System.EventArgs e)
        {
            if (useTextBoxes)
            {
                double value = ThisExtension.DFM.GetDataBase(comboBoxCover.EditBox);
                if(value > 0.0001)
                    cover = new Measures.NamedDistance("", ThisExtension.DFM.GetDataBase(comboBoxCover.EditBox));
            }
            else
            {
                double value = ThisExtension.DFM.GetDataBase(comboBoxCover);
                if (value > 0.0001)
                    cover = new Measures.NamedDistance("", ThisExtension.DFM.GetDataBase(comboBoxCover));
            }
        }

        /// <summary>
        /// The same index-to-catalog mapping as comboBoxCover, for coverLength.
        /// </summary>
        void comboBoxCoverLength_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!comboBoxCoverLength.TextBoxMode)
            {
                if (comboBoxCoverLength.SelectedIndex >= 0)
                    coverLength = data.BarCatalog.GetCoverEntryAt(comboBoxCoverLength.SelectedIndex);
            }
        }

        /// <summary>
        /// The same threshold rule as comboBoxCover_TextChanged: values of 0.0001 or less keep the
        /// previous coverLength.
        /// </summary>
        void comboBoxCoverLength_TextChanged(object sender, System.EventArgs e)
        {
            if (useTextBoxes)
            {
                double value = ThisExtension.DFM.GetDataBase(comboBoxCoverLength.EditBox);
                if (value > 0.0001)
                    coverLength = new Measures.NamedDistance("", ThisExtension.DFM.GetDataBase(comboBoxCoverLength.EditBox));
            }
            else
            {
                double value = ThisExtension.DFM.GetDataBase(comboBoxCoverLength);
                if (value > 0.0001)
                    coverLength = new Measures.NamedDistance("", ThisExtension.DFM.GetDataBase(comboBoxCoverLength));
            }
        }

        /// <summary>
        /// The same index-to-catalog mapping as comboBoxCover, for coverWidth.
        /// </summary>
        void comboBoxCoverWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!comboBoxCoverWidth.TextBoxMode)
            {
                if (comboBoxCoverWidth.SelectedIndex >= 0)
                    coverWidth = data.BarCatalog.GetCoverEntryAt(comboBoxCoverWidth.SelectedIndex);
            }
        }

        /// <summary>
        /// The same threshold rule as comboBoxCover_TextChanged, applied to coverWidth.
        /// </summary>
        void comboBoxCoverWidth_TextChanged(object sender, System.EventArgs e)
        {
            if (useTextBoxes)
            {
                double value = ThisExtension.DFM.GetDataBase(comboBoxCoverWidth.EditBox);
                if (value > 0.0001)
                    coverWidth = new Measures.NamedDistance("", ThisExtension.DFM.GetDataBase(comboBoxCoverWidth.EditBox));
            }
            else
            {
                double value = ThisExtension.DFM.GetDataBase(comboBoxCoverWidth);
                if (value > 0.0001)
                    coverWidth = new Measures.NamedDistance("", ThisExtension.DFM.GetDataBase(comboBoxCoverWidth));
            }
        }

        #endregion

        /// <summary>
        /// Both public notifications only redraw the pictures; neither reloads the bar or cover
        /// values.
        /// </summary>
        public void OnDimensionsChanged()
        {
            RefreshView();
        }

        public void OnLayoutChanged()
        {
            RefreshView();
        }

        private void RefreshView()
        {
            UpdatePictures();
        }


        /// <summary>
        /// data must already be set by LoadSettings. The footing type picks the view image set and
        /// the column type picks the index; checked uses the width and length lists, unchecked uses
        /// the disabled list. Rectangle footings use index 3 (disabled 4) for the default or OTHER
        /// column and 1 (disabled 1) for circle or rectangle columns. T-section footings use 2
        /// (disabled 3) and 0 (disabled 0) respectively. Any combination not listed leaves the
        /// previous images in place.
        /// </summary>
        private void UpdatePictures()
        {



            REX.DReinfFootingSpread.DataGeometry dataGeometry123 = data.FootingGeometry;
            if(dataGeometry123.typeFooting == REX.DReinfFootingSpread.TypeFooting.RECTANGLE)
            {
                // default(TypeColumn) is the enum's zero value. Whichever member has value zero
                // takes this branch before the named tests below.
                if(dataGeometry123.typeColumn == default(REX.DReinfFootingSpread.TypeColumn))
                {
                    pictureBoxView.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewTopReinf2;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[3];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[3];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[4];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[4];
                    }
                }
                else if (dataGeometry123.typeColumn == TypeColumn.CIRCLE)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopCircle2;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[1];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[1];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[1];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[1];
                    }
                }
                else if (dataGeometry123.typeColumn == TypeColumn.RECTANGLE)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopRect2;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[1];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[1];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[1];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[1];
                    }

                }
                else if (dataGeometry123.typeColumn == TypeColumn.OTHER)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopSteel2;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[3];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[3];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[4];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[4];
                    }
                }

            }
            else if (dataGeometry123.typeFooting == TypeFooting.T_SECTION)
            {
                if (dataGeometry123.typeColumn == default(TypeColumn))
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopReinf1;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[2];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[2];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[3];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[3];
                    }
                }
                else if (dataGeometry123.typeColumn == TypeColumn.CIRCLE)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopCircle1;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[0];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[0];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[0];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[0];
                    }
                }
                else if (dataGeometry123.typeColumn == TypeColumn.RECTANGLE)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopRect1;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[0];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[0];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[0];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[0];
                    }
                }
                else if (dataGeometry123.typeColumn == TypeColumn.OTHER)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopSteel1;
                    if (checkBoxActive.Checked)
                    {
                        pictureBoxWidth.BackgroundImage = imageListWidth.Images[2];
                        pictureBoxLength.BackgroundImage = imageListLength.Images[2];
                    }
                    else
                    {
                        pictureBoxWidth.BackgroundImage = imageListDisabled.Images[3];
                        pictureBoxLength.BackgroundImage = imageListDisabled.Images[3];
                    }
                }

            }
            else if (dataGeometry123.typeFooting == TypeFooting.TRAPEZOID)
            {
                // Trapezoid footings always show the disabled-list images whatever the checkbox
                // state: index 5 for the default or OTHER column and index 2 for circle or
                // rectangle columns.
                if (dataGeometry123.typeColumn == default(TypeColumn))
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopReinf3;
                    pictureBoxWidth.BackgroundImage = imageListDisabled.Images[5];
                    pictureBoxLength.BackgroundImage = imageListDisabled.Images[5];
                }
                else if (dataGeometry123.typeColumn == TypeColumn.CIRCLE)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopCircle3;
                    pictureBoxWidth.BackgroundImage = imageListDisabled.Images[2];
                    pictureBoxLength.BackgroundImage = imageListDisabled.Images[2];
                }
                else if (dataGeometry123.typeColumn == TypeColumn.RECTANGLE)
                {
                    pictureBoxView.BackgroundImage = Images.ViewTopRect3;
                    pictureBoxWidth.BackgroundImage = imageListDisabled.Images[2];
                    pictureBoxLength.BackgroundImage = imageListDisabled.Images[2];
                }
                else if (dataGeometry123.typeColumn == TypeColumn.OTHER)
                {
                    pictureBoxView.BackgroundImage =  Images.ViewTopSteel3;
                    pictureBoxWidth.BackgroundImage = imageListDisabled.Images[5];
                    pictureBoxLength.BackgroundImage = imageListDisabled.Images[5];
                }

            }


        }


	}
}
