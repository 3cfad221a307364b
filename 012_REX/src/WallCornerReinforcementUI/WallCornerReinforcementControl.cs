/*
 * A WinForms user control that edits the corner-bar settings of a wall joint: the type of shape,
 * the main and secondary bar and their geometry, two dimension lengths, two offsets, and two
 * length/count pairs. ReloadFromData fetches the extension's data store and builds a new
 * ControlValueBinder that ties edit boxes to named parameters. It then fills the lists, sets the
 * limits and selects the stored items. The selection handlers keep the chosen bars, geometries and
 * dimensions in fields, and SaveToData writes those fields and the binder values back to the data
 * store. Each length is kept equal to the bar diameter times its count, so changing a bar or
 * either value of a pair recomputes the other value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.DReinfWallCorner;

using Autodesk.REX.Controls;
using Autodesk.REX.Controls.Common;
using Autodesk.REX.Controls.CREXEditbox;
using ImageComboBoxes;

using ControlUnits;
using Measurements;
using ReinforcementCornerUI;
using WallCornerReinforcement;
using WallCornerReinforcement4;

namespace WallCornerReinforcementUI
{
	/// <summary>
	/// The data and binder fields stay null until ReloadFromData runs, and SaveToData does nothing
	/// before then.
	/// </summary>
	internal class WallCornerReinforcementControl : REX.Common.REXExtensionControl
	{
		private IContainer components;

		private GroupBox groupBox1;

		private Label label10;

		private Panel panel2;

		private Label label18;

		private Label label19;

		private EditBox editBox5;

		private Panel panel6;

		private Label label7;

		private Label label5;

		private Label label3;

		private EditBox editBox6;

		private Panel panel10;

		private Label label37;

		private Label label43;

		private ReinforcementComboBox comboBox2;

		private ReinforcementComboBox comboBox1;

		private GroupBox groupBox3;

		private Label label14;

		private Panel panel4;

		private Label label11;

		private Label label12;

		private Label label13;

		private EditBox editBox8;

		private Panel panel3;

		private Label label6;

		private Label label8;

		private EditBox editBox7;

		private Panel panel1;

		private Label label2;

		private Label label4;

		private ReinforcementComboBox comboBox4;

		private ReinforcementComboBox comboBox3;

		private GroupBox groupBox2;

		private Panel panel7;

		private Label label21;

		private Label label20;

		private Label label15;

		private EditBox editBox3;

		private Panel panel8;

		private Label label17;

		private Label label16;

		private Label label9;

		private EditBox editBox4;

		private Panel panel12;

		private REXComboBox editBox1;

		private Label label34;

		private Label label35;

		private Label label39;

		private Panel panel5;

		private REXComboBox editBox2;

		private Label label26;

		private Label label25;

		private Label label24;

		private ImageComboBox comboBoxImage1;

		private Label label1;

		private PictureBox pictureBox1;

		private ImageList imageList1;

		private ImageList imageList2;

		private ImageList imageList3;

		/// <summary>
		/// Index into comboBoxImage1. GetReinforcementType maps it 0→TYPE_1, 1→TYPE_2, 2→TYPE_3,
		/// 3→TYPE_4, and any other value to TYPE_1.
		/// </summary>
		private int selectedType;

		private BarEntry mainBar;

		private BarGeometry mainBarGeometry;

		private BarEntry secondaryBar;

		private BarGeometry secondaryBarGeometry;

		private LabeledDistance mainDimension;

		private LabeledDistance secondaryDimension;

		/// <summary>
		/// Set to true only when ReloadFromData sees the IFC product type. It decides whether
		/// editBox1 and editBox2 are read through their inner EditBox as typed values or as
		/// dimension combos.
		/// </summary>
		private bool useTextBoxMode;

		private WallCornerData data;

		/// <summary>
		/// Replaced on every ReloadFromData call; the handlers of the previous instance are
		/// detached first.
		/// </summary>
		private ControlValueBinder binder;

		public WallCornerReinforcementControl(REX.Common.REXExtension Ext) : base(Ext)
		{
			InitializeComponent();
			editBox1.EditBox.TextAlign = HorizontalAlignment.Right;
			editBox2.EditBox.TextAlign = HorizontalAlignment.Right;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, positions and images come from the resource file through ApplyResources. Every
		/// combo's SelectedIndexChanged event is wired here to the handlers further down.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WallCornerReinforcementControl));
			groupBox1 = new GroupBox();
			label10 = new Label();
			panel2 = new Panel();
			label18 = new Label();
			label19 = new Label();
			editBox5 = new EditBox();
			panel6 = new Panel();
			label7 = new Label();
			label5 = new Label();
			label3 = new Label();
			editBox6 = new EditBox();
			panel10 = new Panel();
			label37 = new Label();
			label43 = new Label();
			comboBox2 = new ReinforcementComboBox();
			comboBox1 = new ReinforcementComboBox();
			groupBox3 = new GroupBox();
			label14 = new Label();
			panel4 = new Panel();
			label11 = new Label();
			label12 = new Label();
			label13 = new Label();
			editBox8 = new EditBox();
			panel3 = new Panel();
			label6 = new Label();
			label8 = new Label();
			editBox7 = new EditBox();
			panel1 = new Panel();
			label2 = new Label();
			label4 = new Label();
			comboBox4 = new ReinforcementComboBox();
			comboBox3 = new ReinforcementComboBox();
			groupBox2 = new GroupBox();
			panel7 = new Panel();
			label21 = new Label();
			label20 = new Label();
			label15 = new Label();
			editBox3 = new EditBox();
			panel8 = new Panel();
			label17 = new Label();
			label16 = new Label();
			label9 = new Label();
			editBox4 = new EditBox();
			panel12 = new Panel();
			label34 = new Label();
			label35 = new Label();
			label39 = new Label();
			editBox1 = new REXComboBox();
			panel5 = new Panel();
			label26 = new Label();
			label25 = new Label();
			label24 = new Label();
			editBox2 = new REXComboBox();
			comboBoxImage1 = new ImageComboBox();
			label1 = new Label();
			pictureBox1 = new PictureBox();
			imageList1 = new ImageList(components);
			imageList2 = new ImageList(components);
			imageList3 = new ImageList(components);
			groupBox1.SuspendLayout();
			panel2.SuspendLayout();
			panel6.SuspendLayout();
			panel10.SuspendLayout();
			groupBox3.SuspendLayout();
			panel4.SuspendLayout();
			panel3.SuspendLayout();
			panel1.SuspendLayout();
			groupBox2.SuspendLayout();
			panel7.SuspendLayout();
			panel8.SuspendLayout();
			panel12.SuspendLayout();
			panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			SuspendLayout();
			groupBox1.Controls.Add(label10);
			groupBox1.Controls.Add(panel2);
			groupBox1.Controls.Add(panel6);
			groupBox1.Controls.Add(panel10);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			panel2.Controls.Add(label18);
			panel2.Controls.Add(label19);
			panel2.Controls.Add(editBox5);
			resources.ApplyResources(panel2, "panel2");
			panel2.Name = "panel2";
			resources.ApplyResources(label18, "label18");
			label18.Name = "label18";
			resources.ApplyResources(label19, "label19");
			label19.Name = "label19";
			editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox5.CorrectValue = "";
			editBox5.DataType = EditBox.EControlType.RType;
			editBox5.Epsilon = 0.0;
			editBox5.InvalidCharacters = "";
			resources.ApplyResources(editBox5, "editBox5");
			editBox5.Name = "editBox5";
			editBox5.OnDisableAction = EditBox.EOnDisable.StandardText;
			editBox5.RangeMax = 0.0;
			editBox5.RangeMin = 0.0;
			editBox5.RememberCorrect = false;
			editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Normal;
			editBox5.RoundingIncrement = 0.01;
			editBox5.Separator = ".";
			editBox5.Tag = "UC_Number";
			panel6.Controls.Add(label7);
			panel6.Controls.Add(label5);
			panel6.Controls.Add(label3);
			panel6.Controls.Add(editBox6);
			resources.ApplyResources(panel6, "panel6");
			panel6.Name = "panel6";
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox6.CorrectValue = "";
			editBox6.DataType = EditBox.EControlType.RType;
			editBox6.Epsilon = 0.0;
			editBox6.InvalidCharacters = "";
			resources.ApplyResources(editBox6, "editBox6");
			editBox6.Name = "editBox6";
			editBox6.OnDisableAction = EditBox.EOnDisable.StandardText;
			editBox6.RangeMax = 0.0;
			editBox6.RangeMin = 0.0;
			editBox6.RememberCorrect = false;
			editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Normal;
			editBox6.RoundingIncrement = 0.01;
			editBox6.Separator = ".";
			editBox6.Tag = "UC_SectionDim";
			panel10.Controls.Add(label37);
			panel10.Controls.Add(label43);
			panel10.Controls.Add(comboBox2);
			panel10.Controls.Add(comboBox1);
			resources.ApplyResources(panel10, "panel10");
			panel10.Name = "panel10";
			resources.ApplyResources(label37, "label37");
			label37.Name = "label37";
			resources.ApplyResources(label43, "label43");
			label43.Name = "label43";
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox2.FormattingEnabled = true;
			resources.ApplyResources(comboBox2, "comboBox2");
			comboBox2.Name = "comboBox2";
			comboBox2.Tag = "N";
			comboBox2.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.FormattingEnabled = true;
			resources.ApplyResources(comboBox1, "comboBox1");
			comboBox1.Name = "comboBox1";
			comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
			groupBox3.Controls.Add(label14);
			groupBox3.Controls.Add(panel4);
			groupBox3.Controls.Add(panel3);
			groupBox3.Controls.Add(panel1);
			resources.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			panel4.Controls.Add(label11);
			panel4.Controls.Add(label12);
			panel4.Controls.Add(label13);
			panel4.Controls.Add(editBox8);
			resources.ApplyResources(panel4, "panel4");
			panel4.Name = "panel4";
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			editBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox8.CorrectValue = "";
			editBox8.DataType = EditBox.EControlType.RType;
			editBox8.Epsilon = 0.0;
			editBox8.InvalidCharacters = "";
			resources.ApplyResources(editBox8, "editBox8");
			editBox8.Name = "editBox8";
			editBox8.OnDisableAction = EditBox.EOnDisable.StandardText;
			editBox8.RangeMax = 0.0;
			editBox8.RangeMin = 0.0;
			editBox8.RememberCorrect = false;
			editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Normal;
			editBox8.RoundingIncrement = 0.01;
			editBox8.Separator = ".";
			editBox8.Tag = "UC_SectionDim";
			panel3.Controls.Add(label6);
			panel3.Controls.Add(label8);
			panel3.Controls.Add(editBox7);
			resources.ApplyResources(panel3, "panel3");
			panel3.Name = "panel3";
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox7.CorrectValue = "";
			editBox7.DataType = EditBox.EControlType.RType;
			editBox7.Epsilon = 0.0;
			editBox7.InvalidCharacters = "";
			resources.ApplyResources(editBox7, "editBox7");
			editBox7.Name = "editBox7";
			editBox7.OnDisableAction = EditBox.EOnDisable.StandardText;
			editBox7.RangeMax = 0.0;
			editBox7.RangeMin = 0.0;
			editBox7.RememberCorrect = false;
			editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Normal;
			editBox7.RoundingIncrement = 0.01;
			editBox7.Separator = ".";
			editBox7.Tag = "UC_Number";
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(comboBox4);
			panel1.Controls.Add(comboBox3);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox4.FormattingEnabled = true;
			resources.ApplyResources(comboBox4, "comboBox4");
			comboBox4.Name = "comboBox4";
			comboBox4.Tag = "N";
			comboBox4.SelectedIndexChanged += comboBox4_SelectedIndexChanged;
			comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox3.FormattingEnabled = true;
			resources.ApplyResources(comboBox3, "comboBox3");
			comboBox3.Name = "comboBox3";
			comboBox3.SelectedIndexChanged += comboBox3_SelectedIndexChanged;
			groupBox2.Controls.Add(panel7);
			groupBox2.Controls.Add(panel8);
			groupBox2.Controls.Add(panel12);
			groupBox2.Controls.Add(panel5);
			groupBox2.Controls.Add(comboBoxImage1);
			groupBox2.Controls.Add(label1);
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			panel7.Controls.Add(label21);
			panel7.Controls.Add(label20);
			panel7.Controls.Add(label15);
			panel7.Controls.Add(editBox3);
			resources.ApplyResources(panel7, "panel7");
			panel7.Name = "panel7";
			resources.ApplyResources(label21, "label21");
			label21.Name = "label21";
			resources.ApplyResources(label20, "label20");
			label20.Name = "label20";
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox3.CorrectValue = "";
			editBox3.DataType = EditBox.EControlType.RType;
			editBox3.Epsilon = 0.0;
			editBox3.InvalidCharacters = "";
			resources.ApplyResources(editBox3, "editBox3");
			editBox3.Name = "editBox3";
			editBox3.OnDisableAction = EditBox.EOnDisable.StandardText;
			editBox3.RangeMax = 0.0;
			editBox3.RangeMin = 0.0;
			editBox3.RememberCorrect = false;
			editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Normal;
			editBox3.RoundingIncrement = 0.01;
			editBox3.Separator = ".";
			editBox3.Tag = "UC_SectionDim";
			panel8.Controls.Add(label17);
			panel8.Controls.Add(label16);
			panel8.Controls.Add(label9);
			panel8.Controls.Add(editBox4);
			resources.ApplyResources(panel8, "panel8");
			panel8.Name = "panel8";
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox4.CorrectValue = "";
			editBox4.DataType = EditBox.EControlType.RType;
			editBox4.Epsilon = 0.0;
			editBox4.InvalidCharacters = "";
			resources.ApplyResources(editBox4, "editBox4");
			editBox4.Name = "editBox4";
			editBox4.OnDisableAction = EditBox.EOnDisable.StandardText;
			editBox4.RangeMax = 0.0;
			editBox4.RangeMin = 0.0;
			editBox4.RememberCorrect = false;
			editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Normal;
			editBox4.RoundingIncrement = 0.01;
			editBox4.Separator = ".";
			editBox4.Tag = "UC_SectionDim";
			panel12.Controls.Add(label34);
			panel12.Controls.Add(label35);
			panel12.Controls.Add(label39);
			panel12.Controls.Add(editBox1);
			resources.ApplyResources(panel12, "panel12");
			panel12.Name = "panel12";
			resources.ApplyResources(label34, "label34");
			label34.Name = "label34";
			resources.ApplyResources(label35, "label35");
			label35.Name = "label35";
			resources.ApplyResources(label39, "label39");
			label39.Name = "label39";
			editBox1.BackColor = System.Drawing.Color.LightCoral;
			editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox1.Complex = false;
			editBox1.ComplexSpaceSeparator = false;
			editBox1.ComplexUnitOnEnd = false;
			editBox1.CorrectValue = "";
			editBox1.DataType = EControlType.RType;
			editBox1.DrawMode = DrawMode.OwnerDrawFixed;
			editBox1.DropDownWidthLimit = 400;
			editBox1.Epsilon = 0.0;
			editBox1.InvalidCharacters = "";
			resources.ApplyResources(editBox1, "editBox1");
			editBox1.MaxTokens = 0;
			editBox1.MinTokens = 0;
			editBox1.Name = "editBox1";
			editBox1.OnDisableAction = default(EOnDisable);
			editBox1.OriginalTextOnEnter = false;
			editBox1.RangeMax = 0.0;
			editBox1.RangeMin = 0.0;
			editBox1.RememberCorrect = true;
			editBox1.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Normal;
			editBox1.RoundingIncrement = 0.01;
			editBox1.Separator = ".";
			editBox1.Tag = "UC_SectionDim";
			editBox1.TextBoxMode = false;
			editBox1.SelectedIndexChanged += editBox1_SelectedIndexChanged;
			editBox1.TextChanged += editBox1_TextChanged;
			panel5.Controls.Add(label26);
			panel5.Controls.Add(label25);
			panel5.Controls.Add(label24);
			panel5.Controls.Add(editBox2);
			resources.ApplyResources(panel5, "panel5");
			panel5.Name = "panel5";
			resources.ApplyResources(label26, "label26");
			label26.Name = "label26";
			resources.ApplyResources(label25, "label25");
			label25.Name = "label25";
			resources.ApplyResources(label24, "label24");
			label24.Name = "label24";
			editBox2.BackColor = System.Drawing.Color.LightCoral;
			editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox2.Complex = false;
			editBox2.ComplexSpaceSeparator = false;
			editBox2.ComplexUnitOnEnd = false;
			editBox2.CorrectValue = "";
			editBox2.DataType = EControlType.RType;
			editBox2.DrawMode = DrawMode.OwnerDrawFixed;
			editBox2.DropDownWidthLimit = 400;
			editBox2.Epsilon = 0.0;
			editBox2.InvalidCharacters = "";
			resources.ApplyResources(editBox2, "editBox2");
			editBox2.MaxTokens = 0;
			editBox2.MinTokens = 0;
			editBox2.Name = "editBox2";
			editBox2.OnDisableAction = EOnDisable.StandardText;
			editBox2.OriginalTextOnEnter = false;
			editBox2.RangeMax = 0.0;
			editBox2.RangeMin = 0.0;
			editBox2.RememberCorrect = true;
			editBox2.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Normal;
			editBox2.RoundingIncrement = 0.01;
			editBox2.Separator = ".";
			editBox2.Tag = "UC_SectionDim";
			editBox2.TextBoxMode = false;
			editBox2.SelectedIndexChanged += editBox2_SelectedIndexChanged;
			editBox2.TextChanged += editBox2_TextChanged;
			comboBoxImage1.DrawMode = DrawMode.OwnerDrawFixed;
			comboBoxImage1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxImage1.FormattingEnabled = true;
			resources.ApplyResources(comboBoxImage1, "comboBoxImage1");
			comboBoxImage1.Name = "comboBoxImage1";
			comboBoxImage1.SelectedIndexChanged += comboBoxImage1_SelectedIndexChanged;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			imageList1.ColorDepth = ColorDepth.Depth32Bit;
			resources.ApplyResources(imageList1, "imageList1");
			imageList1.TransparentColor = Color.Transparent;
			imageList2.ColorDepth = ColorDepth.Depth32Bit;
			resources.ApplyResources(imageList2, "imageList2");
			imageList2.TransparentColor = Color.Transparent;
			imageList3.ColorDepth = ColorDepth.Depth32Bit;
			resources.ApplyResources(imageList3, "imageList3");
			imageList3.TransparentColor = Color.Transparent;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(pictureBox1);
			base.Controls.Add(groupBox2);
			base.Controls.Add(groupBox3);
			base.Controls.Add(groupBox1);
			base.Name = "UserControlReinfT";
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			panel10.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			panel7.ResumeLayout(false);
			panel7.PerformLayout();
			panel8.ResumeLayout(false);
			panel8.PerformLayout();
			panel12.ResumeLayout(false);
			panel12.PerformLayout();
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			ResumeLayout(false);
		}

		public void RegisterControl()
		{
			// Passes this control to ControlUnitHelper together with the owning extension.
			ControlUnitHelper.ApplyUnitsToUserControl(ThisExtension as WallCornerExtension, this);
		}

		public void ReloadFromData()
		{
			// Detaching the handlers lets the old binder stop calling into this control before the
			// new one is created.
			if (binder != null)
			{
				binder.ParameterChanged -= OnParameterChanged;
			}
			if (binder != null)
			{
				binder.ParameterLimitChanged -= OnParameterLimitChanged;
			}
			WallCornerExtension extension = ThisExtension as WallCornerExtension;
			data = extension.GetDataStore();
			binder = new ControlValueBinder(extension, extension.ThisApplication.Context2.Product.Type);
			// These two boxes are never added to the control tree, so coverI and coverE are
			// registered with the binder but never shown.
			EditBox coverInner = new EditBox();
			coverInner.Name = "tmp1";
			binder.Register(coverInner, "coverI");
			EditBox coverOuter = new EditBox();
			coverOuter.Name = "tmp2";
			binder.Register(coverOuter, "coverE");
			// In IFC mode both dimension inputs become plain text boxes 85 wide, and their units
			// are attached to the inner EditBox. Otherwise they stay as combos 130 wide, and the
			// units are attached to the combo itself.
			if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.IFC)
			{
				useTextBoxMode = true;
				editBox1.TextBoxMode = true;
				editBox2.TextBoxMode = true;
				editBox1.Size = new System.Drawing.Size(85, 21);
				editBox2.Size = new System.Drawing.Size(85, 21);
				ThisExtension.DFM.AddUnitObject(editBox1.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.AddUnitObject(editBox2.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
			}
			else
			{
				editBox1.TextBoxMode = false;
				editBox2.TextBoxMode = false;
				editBox1.Size = new System.Drawing.Size(130, 21);
				editBox2.Size = new System.Drawing.Size(130, 21);
				ThisExtension.DFM.AddUnitObject(editBox1, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.AddUnitObject(editBox2, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
			}
			binder.Register(editBox4, "spaceM");
			binder.Register(editBox5, "count1");
			binder.Register(editBox6, "lM");
			binder.Register(editBox7, "count2");
			binder.Register(editBox8, "lS");
			binder.Register(editBox3, "spaceS");
			// Only the REX product type disables the geometry combos; every other type calls
			// PrepareGeometryCombos, which has an empty body.
			if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REX)
			{
				DisableGeometryCombos();
			}
			else
			{
				PrepareGeometryCombos();
			}
			// FillLists clears and refills every combo, and InitializeLimits needs the parameters
			// registered above. Both must therefore run before the stored items are selected
			// below.
			FillLists();
			InitializeLimits();
			selectedType = data.CornerBars.WallIndex;
			// Clamps a stored index that the refilled list cannot hold. For example, a stored 3 on
			// a corner below 60 gets only one image, so Items.Count is 1 and the index becomes 0.
			if (selectedType >= comboBoxImage1.Items.Count || selectedType < 0)
			{
				selectedType = 0;
			}
			mainBar = data.CornerBars.WallLayout;
			secondaryBar = data.CornerBars.SecondaryWallLayout;
			mainBarGeometry = data.CornerBars.Bar;
			secondaryBarGeometry = data.CornerBars.SecondaryBar;
			mainDimension = data.CornerBars.DimensionSelection;
			secondaryDimension = data.CornerBars.SecondaryDimensionSelection;
			if (comboBox1.Items.Count > 0)
			{
				comboBox1.SelectItem(mainBar);
			}
			if (comboBox3.Items.Count > 0)
			{
				comboBox3.SelectItem(secondaryBar);
			}
			if (comboBoxImage1.Items.Count > 0)
			{
				comboBoxImage1.SelectedIndex = selectedType;
			}
			// The handlers are attached only after all values and limits are set, so any events
			// raised while loading are not handled here.
			binder.ParameterChanged += OnParameterChanged;
			binder.ParameterLimitChanged += OnParameterLimitChanged;
		}

		public void SaveToData()
		{
			// Does nothing until ReloadFromData has created data and binder.
			if (data != null && binder != null)
			{
				data.CornerBars.WallIndex = selectedType;
				data.CornerBars.LayoutIndex = GetMainBarIndex();
				data.CornerBars.BarIndex = GetMainGeometryIndex();
				data.CornerBars.DimensionIndex = GetSecondaryBarIndex();
				data.CornerBars.SecondaryBarIndex = GetSecondaryGeometryIndex();
				data.CornerBars.MaterialIndex = GetMainDimensionIndex();
				data.CornerBars.SecondaryMaterialIndex = GetSecondaryDimensionIndex();
				// Stores the TypeReinf derived from selectedType as an int.
				data.CornerBars.Quantity = (int)GetReinforcementType();
				// In text-box mode the lengths are read from the typed values. In combo mode they
				// come from the chosen LabeledDistance, and a null selection keeps the stored
				// length.
				if (useTextBoxMode)
				{
					data.CornerBars.LengthA = ThisExtension.DFM.GetDataBase(editBox1.EditBox);
					data.CornerBars.LengthB = ThisExtension.DFM.GetDataBase(editBox2.EditBox);
				}
				else
				{
					if (mainDimension != null)
					{
						data.CornerBars.LengthA = mainDimension.Distance;
					}
					if (secondaryDimension != null)
					{
						data.CornerBars.LengthB = secondaryDimension.Distance;
					}
				}
				data.CornerBars.StartOffset = binder.GetValue("spaceM");
				data.CornerBars.EndOffset = binder.GetValue("spaceS");
				data.CornerBars.StartScale = binder.GetValue("count1");
				data.CornerBars.EndScale = binder.GetValue("count2");
				data.CornerBars.StartLength = binder.GetValue("lM");
				data.CornerBars.EndLength = binder.GetValue("lS");
				data.CornerBars.WallLayout = mainBar;
				data.CornerBars.SecondaryWallLayout = secondaryBar;
				data.CornerBars.Bar = mainBarGeometry;
				data.CornerBars.SecondaryBar = secondaryBarGeometry;
				data.CornerBars.DimensionSelection = mainDimension;
				data.CornerBars.SecondaryDimensionSelection = secondaryDimension;
				// The labels are refreshed from the current bar and geometry objects. The
				// dimension labels are written only in combo mode; typed dimensions carry an empty
				// label.
				data.CornerBars.WallLabel = mainBar.GetName();
				data.CornerBars.BarLabel = mainBarGeometry.GetMaterial().GetName();
				data.CornerBars.MaterialLabel = secondaryBar.GetName();
				data.CornerBars.SecondaryMaterialLabel = secondaryBarGeometry.GetMaterial().GetName();
				if (!useTextBoxMode && mainDimension != null)
				{
					data.CornerBars.DimensionLabel = mainDimension.Text;
				}
				if (!useTextBoxMode && secondaryDimension != null)
				{
					data.CornerBars.SecondaryDimensionLabel = secondaryDimension.Text;
				}
			}
		}

		private TypeReinf GetReinforcementType()
		{
			switch (selectedType)
			{
			case 1:
				return TypeReinf.TYPE_2;
			case 2:
				return TypeReinf.TYPE_3;
			case 3:
				return TypeReinf.TYPE_4;
			default:
				return TypeReinf.TYPE_1;
			}
		}

		/// <summary>
		/// Each index getter returns the position of the current object in the data store's list or
		/// in the bar's geometry list.
		/// </summary>
		private int GetMainBarIndex()
		{
			return data.Elements.IndexOfLayout(mainBar);
		}

		private int GetSecondaryBarIndex()
		{
			return data.Elements.IndexOfLayout(secondaryBar);
		}

		private int GetMainGeometryIndex()
		{
			return mainBar.IndexOfGeometry(mainBarGeometry);
		}

		private int GetSecondaryGeometryIndex()
		{
			return secondaryBar.IndexOfGeometry(secondaryBarGeometry);
		}

		private int GetMainDimensionIndex()
		{
			return data.Elements.IndexOfDimension(mainDimension);
		}

		private int GetSecondaryDimensionIndex()
		{
			return data.Elements.IndexOfDimension(secondaryDimension);
		}

		/// <summary>
		/// Keeps the Window background on the disabled combos.
		/// </summary>
		private void DisableGeometryCombos()
		{
			comboBox2.Enabled = false;
			comboBox4.Enabled = false;
			comboBox2.BackColor = System.Drawing.SystemColors.Window;
			comboBox4.BackColor = System.Drawing.SystemColors.Window;
		}

		private void PrepareGeometryCombos()
		{
		}

		private void InitializeLimits()
		{
			// The offset limits are set before the offset values, and the dimension limits before
			// the dimension values.
			WallCornerData.CornerBarSettings settings = data.CornerBars;
			binder.SetMaximumLimit("spaceM", true, settings.MaxStartOffset());
			binder.SetMaximumLimit("spaceS", true, settings.MaxEndOffset());
			binder.SetMinimumLimit("spaceM", true, settings.MinStartOffset());
			binder.SetMinimumLimit("spaceS", true, settings.MinEndOffset());
			binder.SetValue("spaceM", settings.StartOffset);
			binder.SetValue("spaceS", settings.EndOffset);
			if (useTextBoxMode)
			{
				ThisExtension.DFM.SetBaseMaxValue(editBox1.EditBox, true, settings.MaxLengthA());
				ThisExtension.DFM.SetBaseMaxValue(editBox2.EditBox, true, settings.MaxLengthB());
				ThisExtension.DFM.SetBaseMinValue(editBox1.EditBox, true, settings.MinLengthA());
				ThisExtension.DFM.SetBaseMinValue(editBox2.EditBox, true, settings.MinLengthB());
				ThisExtension.DFM.SetDataBase(editBox1.EditBox, settings.LengthA);
				ThisExtension.DFM.SetDataBase(editBox2.EditBox, settings.LengthB);
			}
			else
			{
				ThisExtension.DFM.SetBaseMaxValue(editBox1, true, settings.MaxLengthA());
				ThisExtension.DFM.SetBaseMaxValue(editBox2, true, settings.MaxLengthB());
				ThisExtension.DFM.SetBaseMinValue(editBox1, true, settings.MinLengthA());
				ThisExtension.DFM.SetBaseMinValue(editBox2, true, settings.MinLengthB());
				// FillDimensionCombo returns false when it does not select a stored dimension; the
				// stored LengthA is then written as a plain value instead.
				if (!data.FillDimensionCombo(editBox1, data.Elements.Dimensions(), settings.DimensionSelection))
				{
					ThisExtension.DFM.SetDataBase(editBox1, settings.LengthA);
				}
				if (!data.FillDimensionCombo(editBox2, data.Elements.Dimensions(), settings.SecondaryDimensionSelection))
				{
					ThisExtension.DFM.SetDataBase(editBox2, settings.LengthB);
				}
			}
			binder.SetMinimumLimit("lM", true, 0.0);
			binder.SetMinimumLimit("lS", true, 0.0);
			binder.SetMinimumLimit("count1", true, 0.0);
			binder.SetMinimumLimit("count2", true, 0.0);
			// A negative stored length is replaced by data.DefaultOffset before the limits are
			// computed.
			if (settings.StartLength < 0.0)
			{
				settings.StartLength = data.DefaultOffset;
			}
			if (settings.EndLength < 0.0)
			{
				settings.EndLength = data.DefaultOffset;
			}
			// The offset comes from the chosen dimension's distance when one exists, and from the
			// raw Offset value otherwise.
			if (data.Offset.Dimension != null)
			{
				UpdateLengthLimits(data.Offset.Dimension.Distance, settings.EndLength, settings.StartLength);
			}
			else
			{
				UpdateLengthLimits(data.Offset.Offset, settings.EndLength, settings.StartLength);
			}
		}

		/// <summary>
		/// Reapplies the length and count limits for a new offset and keeps the current lM and lS
		/// as the starting lengths. It does nothing before ReloadFromData.
		/// </summary>
		public void RecalculateFromLimits(double offset)
		{
			if (binder != null)
			{
				double mainLength = binder.GetValue("lM");
				double secondaryLength = binder.GetValue("lS");
				UpdateLengthLimits(offset, secondaryLength, mainLength);
			}
		}

		/// <summary>
		/// The arguments take the secondary length before the main length, and callers pass
		/// EndLength before StartLength. Worked example: StartCornerAdjustment 0.5 and offset 0.1
		/// give a max length of 0.4. A diameter of 0.02 then gives a max count of 20. A main length
		/// of 0.5 gives count 25, which is clamped to 20, so lM becomes 0.4.
		/// </summary>
		private void UpdateLengthLimits(double offset, double secondaryLength, double mainLength)
		{
			WallCornerData.CornerBarSettings settings = data.CornerBars;
			// A corner adjustment smaller than the offset gives a maximum of 0 rather than a
			// negative value.
			double maxMainLength = ((settings.StartCornerAdjustment() - offset > 0.0) ? (settings.StartCornerAdjustment() - offset) : 0.0);
			double maxSecondaryLength = ((settings.EndCornerAdjustment() - offset > 0.0) ? (settings.EndCornerAdjustment() - offset) : 0.0);
			binder.SetMaximumLimit("lM", true, maxMainLength);
			binder.SetMaximumLimit("lS", true, maxSecondaryLength);
			BarEntry bar = settings.WallLayout;
			double value = bar.GetDiameter();
			binder.SetMaximumLimit("count1", true, maxMainLength / value);
			if (value != 0.0)
			{
				value = ((!(mainLength / value > maxMainLength / value)) ? (mainLength / value) : (maxMainLength / value));
			}
			binder.SetValue("count1", value);
			// The length is rebuilt from the clamped count, so lM is always a whole multiple of
			// the diameter times the count.
			value *= bar.GetDiameter();
			binder.SetValue("lM", value);
			bar = settings.SecondaryWallLayout;
			value = bar.GetDiameter();
			binder.SetMaximumLimit("count2", true, maxSecondaryLength / value);
			if (value != 0.0)
			{
				value = ((!(secondaryLength / value > maxSecondaryLength / value)) ? (secondaryLength / value) : (maxSecondaryLength / value));
			}
			binder.SetValue("count2", value);
			value *= bar.GetDiameter();
			binder.SetValue("lS", value);
		}

		private void FillLists()
		{
			imageList1.Images.Clear();
			imageList2.Images.Clear();
			imageList3.Images.Clear();
			// A corner below 60 offers only one shape image; otherwise a corner offers four.
			if (data.Geometry.LowThan60)
			{
				imageList1.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeL1_1);
			}
			else
			{
				imageList1.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeL1);
				imageList1.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeL2);
				imageList1.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeL3);
				imageList1.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeL4);
			}
			imageList2.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeT1);
			imageList2.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeT2);
			imageList2.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeT3);
			imageList3.Images.Add(REX.DReinfWallCorner.Resources.Other.Images.ComboShapeCross1);
			comboBoxImage1.Items.Clear();
			// The joint type picks the image list: T_SHAPE gets three images, CROSS gets one, and
			// any other type gets imageList1.
			switch (data.Geometry.typeJoint)
			{
			default:
				comboBoxImage1.SetImageList(imageList1);
				break;
			case TypeShape.T_SHAPE:
				comboBoxImage1.SetImageList(imageList2);
				break;
			case TypeShape.CROSS:
				comboBoxImage1.SetImageList(imageList3);
				break;
			}
			// Each item holds only its position, which doubles as the image index and as
			// selectedType.
			for (int index = 0; index < comboBoxImage1.GetImageList().Images.Count; index++)
			{
				comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(index));
			}
			comboBox1.Items.Clear();
			comboBox2.Items.Clear();
			comboBox3.Items.Clear();
			comboBox4.Items.Clear();
			// Both bar combos get the same layout list. The geometry combos stay empty until a bar
			// is selected and FillGeometryCombo runs.
			System.Collections.ObjectModel.ReadOnlyCollection<BarEntry> bars = data.Elements.Layouts();
			comboBox1.AddBarItems(bars);
			comboBox3.AddBarItems(bars);
		}

		/// <summary>
		/// Refills the geometry list for the bar currently selected in barCombo. It writes that
		/// bar's GetDiameter() value, or 0 when data.Elements.LayoutCount() is 0, to parameterName. It
		/// then reselects the previous geometry if possible and otherwise falls back to the first
		/// entry. A null bar leaves the list empty and the parameter untouched.
		/// </summary>
		private void FillGeometryCombo(ReinforcementComboBox barCombo, ReinforcementComboBox geometryCombo, BarGeometry geometry, string parameterName)
		{
			BarEntry bar = barCombo.GetSelectedItem() as BarEntry;
			geometryCombo.Items.Clear();
			if (bar != null)
			{
				double value = 0.0;
				if (data.Elements.LayoutCount() > 0)
				{
					value = bar.GetDiameter();
					geometryCombo.AddGeometryItems(bar.GetGeometries());
				}
				binder.SetValue(parameterName, value);
				if (geometry != null && geometryCombo.Items.Count > 0)
				{
					geometryCombo.SelectItem(geometry);
				}
				if (geometryCombo.GetSelectedItem() == null && geometryCombo.Items.Count > 0)
				{
					geometryCombo.SelectedIndex = 0;
				}
			}
		}

		private void UpdateEnabledState()
		{
			bool enabled = true;
			// TYPE_3 on a T-shape joint is the only case that disables the main-bar group and
			// panel8.
			if (GetReinforcementType() == TypeReinf.TYPE_3 && data.Geometry.typeJoint == TypeShape.T_SHAPE)
			{
				enabled = false;
			}
			ControlUnitHelper.SetControlsEnabled(groupBox1.Controls, enabled);
			ControlUnitHelper.SetControlsEnabled(panel8.Controls, enabled);
			if (enabled)
			{
				if (comboBox1.Items.Count > 0)
				{
					comboBox1.SelectItem(mainBar);
				}
			}
			else
			{
				// Index -1 makes comboBox1's handler skip its assignment, so mainBar keeps its
				// value for reselection. FillGeometryCombo still runs and empties comboBox2
				// because no bar is selected.
				comboBox1.SelectedIndex = -1;
			}
		}

		private void UpdatePicture()
		{
			// The background depends on the joint type; the overlay depends on the reinforcement
			// type as well. Pairs without a matching image, such as CROSS with TYPE_2, get an
			// empty overlay.
			System.Drawing.Bitmap barsImage = null;
			switch (data.Geometry.typeJoint)
			{
			case TypeShape.CORNER:
				pictureBox1.BackgroundImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1;
				if (GetReinforcementType() == TypeReinf.TYPE_1 && data.Geometry.LowThan60)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1BarsType1_1;
				}
				else if (GetReinforcementType() == TypeReinf.TYPE_1)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1BarsType1;
				}
				else if (GetReinforcementType() == TypeReinf.TYPE_2)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1BarsType2;
				}
				else if (GetReinforcementType() == TypeReinf.TYPE_3)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1BarsType3;
				}
				else if (GetReinforcementType() == TypeReinf.TYPE_4)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1BarsType4;
				}
				break;
			case TypeShape.T_SHAPE:
				pictureBox1.BackgroundImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain2;
				if (GetReinforcementType() == TypeReinf.TYPE_1)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain2BarsType1;
				}
				else if (GetReinforcementType() == TypeReinf.TYPE_2)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain2BarsType2;
				}
				else if (GetReinforcementType() == TypeReinf.TYPE_3)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain2BarsType3;
				}
				break;
			case TypeShape.CROSS:
				pictureBox1.BackgroundImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain3;
				if (GetReinforcementType() == TypeReinf.TYPE_1)
				{
					barsImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain3BarsType1;
				}
				break;
			default:
				pictureBox1.BackgroundImage = REX.DReinfWallCorner.Resources.Other.Images.BmpMain1;
				break;
			}
			// The overlay is drawn at the origin into a new bitmap the size of the picture box.
			// Only this composed bitmap is kept as the image.
			System.Drawing.Bitmap picture = new System.Drawing.Bitmap(pictureBox1.Width, pictureBox1.Height);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(picture);
			if (barsImage != null)
			{
				graphics.DrawImage(barsImage, 0, 0);
			}
			graphics.Dispose();
			if (barsImage != null)
			{
				barsImage.Dispose();
			}
			pictureBox1.Image = picture;
			WallCornerExtension extension = ThisExtension as WallCornerExtension;
			ReinfWallCornerPanel panel = extension.GetCornerPanel();
			// Passes the current reinforcement type on to the extension's corner panel.
			panel.SetReinforcementType(GetReinforcementType());
		}

		private void OnParameterChanged(object sender, int parameterId, string parameterName)
		{
			// Keeps each length equal to the diameter times the count. For example, a diameter of
			// 0.016 and count1 of 25 give lM 0.4; setting lM to 0.4 gives count1 25 again. When
			// the diameter is 0, the count is set to 0.
			switch (parameterId)
			{
			case 3:
			{
				BarEntry bar = mainBar;
				double value = bar.GetDiameter();
				value *= binder.GetValue("count1");
				binder.SetValue("lM", value);
				break;
			}
			case 4:
			{
				BarEntry bar = mainBar;
				double value = bar.GetDiameter();
				if (value != 0.0)
				{
					value = binder.GetValue("lM") / value;
				}
				binder.SetValue("count1", value);
				break;
			}
			case 5:
			{
				BarEntry bar = secondaryBar;
				double value = bar.GetDiameter();
				value *= binder.GetValue("count2");
				binder.SetValue("lS", value);
				break;
			}
			case 6:
			{
				BarEntry bar = secondaryBar;
				double value = bar.GetDiameter();
				if (value != 0.0)
				{
					value = binder.GetValue("lS") / value;
				}
				binder.SetValue("count2", value);
				break;
			}
			}
		}

		private void OnParameterLimitChanged(object sender, int parameterId)
		{
			// The bar combo handlers also call this directly, with id 5 for the main bar and id 7
			// for the secondary bar. The count maximum uses the full corner adjustment, without
			// subtracting the offset the way UpdateLengthLimits does. The length then follows the
			// new diameter: a count of 20 with the diameter going from 0.02 to 0.025 moves lM from
			// 0.4 to 0.5.
			switch (parameterId)
			{
			case 5:
			{
				BarEntry bar = mainBar;
				double value = bar.GetDiameter();
				binder.SetMaximumLimit("count1", true, data.CornerBars.StartCornerAdjustment() / value);
				value *= binder.GetValue("count1");
				binder.SetValue("lM", value);
				break;
			}
			case 7:
			{
				BarEntry bar = secondaryBar;
				double value = bar.GetDiameter();
				binder.SetMaximumLimit("count2", true, data.CornerBars.EndCornerAdjustment() / value);
				value *= binder.GetValue("count2");
				binder.SetValue("lS", value);
				break;
			}
			}
		}

		private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A cleared selection of -1 leaves selectedType, the enabled state and the picture
			// unchanged.
			if (comboBoxImage1.SelectedIndex >= 0)
			{
				selectedType = comboBoxImage1.SelectedIndex;
				UpdateEnabledState();
				UpdatePicture();
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The geometry list and limits are rebuilt even when the index is -1, using whatever
			// bar the combo reports.
			if (comboBox1.SelectedIndex >= 0)
			{
				mainBar = (comboBox1.GetSelectedItem() as BarEntry);
			}
			FillGeometryCombo(comboBox1, comboBox2, mainBarGeometry, "fi1");
			OnParameterLimitChanged(editBox6, 5);
		}

		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox3.SelectedIndex >= 0)
			{
				secondaryBar = (comboBox3.GetSelectedItem() as BarEntry);
			}
			FillGeometryCombo(comboBox3, comboBox4, secondaryBarGeometry, "fi2");
			OnParameterLimitChanged(editBox8, 7);
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A cleared geometry selection keeps the previously chosen geometry.
			if (comboBox2.SelectedIndex >= 0)
			{
				mainBarGeometry = (comboBox2.GetSelectedItem() as BarGeometry);
			}
		}

		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox4.SelectedIndex >= 0)
			{
				secondaryBarGeometry = (comboBox4.GetSelectedItem() as BarGeometry);
			}
		}

		private void editBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// In combo mode the selected index is used directly as the index into data.Elements'
			// dimensions.
			if (!editBox1.TextBoxMode && editBox1.SelectedIndex >= 0)
			{
				mainDimension = data.Elements.GetDimension(editBox1.SelectedIndex);
			}
		}

		private void editBox1_TextChanged(object sender, EventArgs e)
		{
			// Values of 0.0001 or less are ignored and keep the previous dimension. A typed value
			// becomes a LabeledDistance with an empty label.
			if (useTextBoxMode)
			{
				double value = ThisExtension.DFM.GetDataBase(editBox1.EditBox);
				if (value > 0.0001)
				{
					mainDimension = new LabeledDistance("", ThisExtension.DFM.GetDataBase(editBox1.EditBox));
				}
			}
			else
			{
				double value = ThisExtension.DFM.GetDataBase(editBox1);
				if (value > 0.0001)
				{
					mainDimension = new LabeledDistance("", ThisExtension.DFM.GetDataBase(editBox1));
				}
			}
		}

		private void editBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same rule as editBox1: in combo mode the index maps straight to a dimension in
			// data.Elements.
			if (!editBox2.TextBoxMode && editBox2.SelectedIndex >= 0)
			{
				secondaryDimension = data.Elements.GetDimension(editBox2.SelectedIndex);
			}
		}

		private void editBox2_TextChanged(object sender, EventArgs e)
		{
			// Same threshold as editBox1: values of 0.0001 or less leave secondaryDimension
			// unchanged.
			if (useTextBoxMode)
			{
				double value = ThisExtension.DFM.GetDataBase(editBox2.EditBox);
				if (value > 0.0001)
				{
					secondaryDimension = new LabeledDistance("", ThisExtension.DFM.GetDataBase(editBox2.EditBox));
				}
			}
			else
			{
				double value = ThisExtension.DFM.GetDataBase(editBox2);
				if (value > 0.0001)
				{
					secondaryDimension = new LabeledDistance("", ThisExtension.DFM.GetDataBase(editBox2));
				}
			}
		}
	}
}
