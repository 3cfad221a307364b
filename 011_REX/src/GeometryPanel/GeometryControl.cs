/*
 * Shows one wall's geometry settings as a panel that is read-only except for the reinforcement
 * option radio buttons and the check box. LoadFromModel must run first. It takes the settings
 * object from the extension and binds the ten edit boxes to numbered UnitBinder slots. It then
 * fills those slots, disables every edit box and sets the radio buttons from the stored flag.
 * SaveToModel later writes only the radio choice and the check box back into that same settings
 * object.
 */
using App.FormControls;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UnitBinding;
using WallReinforcement;
using WallReinforcement.Extension;

namespace GeometryPanel
{
	internal class GeometryControl : REXExtensionControl
	{
		/// <summary>
		/// Stays null until LoadFromModel runs. SaveToModel checks for that null.
		/// </summary>
		private ReinforcementSettingsData settingsData;

		/// <summary>
		/// Holds ten slots, 0 to 9. A new binder is built on every LoadFromModel call.
		/// </summary>
		private UnitBinder unitBinder;

		private IContainer components;

		private GroupBox groupBox3;

		private EditBox editBox2;

		private EditBox editBox1;

		private Label label2;

		private Label label1;

		private GroupBox groupBox1;

		private Label label4;

		private EditBox editBox4;

		private Label label3;

		private EditBox editBox3;

		private GroupBox groupBox2;

		private EditBox editBox7;

		private EditBox editBox8;

		private EditBox editBox6;

		private Label label23;

		private Label label24;

		private Label label25;

		private PictureBox pictureBox1;

		private Label label5;

		private EditBox editBox5;

		private Label label12;

		private Label label11;

		private Label label10;

		private Label label9;

		private Label label8;

		private Label label7;

		private Label label6;

		private EditBox editBox9;

		private GroupBox groupBox4;

		private PictureBox pictureBox3;

		private RadioButton radioButton2;

		private RadioButton radioButton1;

		private PictureBox pictureBox2;

		private EditBox editBox10;

		private Label label13;

		private CheckBox checkBox1;

		public GeometryControl(REXExtension Ext)
			: base(Ext)
		{
			this.InitializeComponent();
		}

		public void RegisterControl()
		{
			FormControls2.LocalizeUserControl((WallReinforcementExtension)base.ThisExtension, this);
		}

		public void LoadFromModel()
		{
			WallReinforcementExtension extension = (WallReinforcementExtension)base.ThisExtension;
			this.settingsData = extension.WallData();
			// The "as" cast gives null when Units is some other type. In that case slots 0 to 2
			// and 6 to 9 receive no values here.
			ReinforcementSettingsData.UnitLibrarySnapshot snapshot = this.settingsData.Units as ReinforcementSettingsData.UnitLibrarySnapshot;
			this.unitBinder = new UnitBinder((REXExtension)extension, 10, extension.ThisApplication.Context2.Product.Type);
			// Slot numbers do not follow box numbers: slot 2 is editBox7, slot 6 is editBox6 and
			// slot 7 is editBox8. The later Set calls address slots, not boxes.
			this.unitBinder.BindEditBoxAtIndex(0, this.editBox1);
			this.unitBinder.BindEditBoxAtIndex(1, this.editBox2);
			this.unitBinder.BindEditBoxAtIndex(2, this.editBox7);
			this.unitBinder.BindEditBoxAtIndex(3, this.editBox3);
			this.unitBinder.BindEditBoxAtIndex(4, this.editBox4);
			this.unitBinder.BindEditBoxAtIndex(5, this.editBox5);
			this.unitBinder.BindEditBoxAtIndex(6, this.editBox6);
			this.unitBinder.BindEditBoxAtIndex(7, this.editBox8);
			this.unitBinder.BindEditBoxAtIndex(8, this.editBox9);
			this.unitBinder.BindEditBoxAtIndex(9, this.editBox10);
			if (snapshot != null)
			{
				this.unitBinder.SetTextByIndex(0, snapshot.CategoryName);
				this.unitBinder.SetTextByIndex(1, snapshot.DisplayName);
				this.unitBinder.SetTextByIndex(2, snapshot.Description);
				this.unitBinder.SetDisplayValueByIndex(6, snapshot.ColumnCount);
				this.unitBinder.SetDisplayValueByIndex(7, snapshot.MinimumValue);
				this.unitBinder.SetDisplayValueByIndex(8, snapshot.MaximumValue);
				this.unitBinder.SetDisplayValueByIndex(9, snapshot.RowCount);
			}
			// Slots 3 to 5 are filled from WallGeometry whether or not a snapshot was found.
			this.unitBinder.SetDisplayValueByIndex(3, this.settingsData.WallGeometry.GeomT);
			this.unitBinder.SetDisplayValueByIndex(4, this.settingsData.WallGeometry.GeomL);
			this.unitBinder.SetDisplayValueByIndex(5, this.settingsData.WallGeometry.GeomH);
			this.checkBox1.Checked = this.settingsData.IsAutoSized;
			this.UpdateImages();
			// This runs after all values are set. It turns every edit box off at any depth, so the
			// check box and the radio buttons are the only inputs left.
			this.DisableEditBoxes(this.Controls);
			// This replaces the designer default, in which radioButton1 starts checked.
			this.UpdateOptionButtons();
		}

		public void SaveToModel()
		{
			// If LoadFromModel never ran, nothing is saved.
			if (this.settingsData != null)
			{
				// Only radioButton1 is read, because UpdateOptionButtons always sets radioButton2
				// to its opposite.
				this.settingsData.Geometry.IsEnabled = this.radioButton1.Checked;
				this.settingsData.IsAutoSized = this.checkBox1.Checked;
			}
		}

		private void UpdateOptionButtons()
		{
			this.radioButton1.Checked = this.settingsData.Geometry.IsEnabled;
			this.radioButton2.Checked = !this.settingsData.Geometry.IsEnabled;
		}

		private void UpdateImages()
		{
			// A count of zero shows the first picture. Any other value, including a negative one,
			// shows the second.
			if (this.settingsData.WallGeometry.NumberOpening == 0)
			{
				this.pictureBox1.BackgroundImage = (Image)REX.DReinfWall.Resources.Images.Images.Geom1Bitmap();
			}
			else
			{
				this.pictureBox1.BackgroundImage = (Image)REX.DReinfWall.Resources.Images.Images.Geom2Bitmap();
			}
			this.pictureBox2.BackgroundImage = (Image)REX.DReinfWall.Resources.Images.Images.OptionAreaReinfBitmap();
			this.pictureBox3.BackgroundImage = (Image)REX.DReinfWall.Resources.Images.Images.OptionBarReinfBitmap();
		}

		/// <summary>
		/// Walks the tree depth-first, so edit boxes nested inside group boxes are reached too.
		/// </summary>
		private void DisableEditBoxes(Control.ControlCollection controlCollection)
		{
			foreach (Control control in controlCollection)
			{
				EditBox editBox = control as EditBox;
				if (editBox != null)
				{
					editBox.Enabled = false;
				}
				if (control.Controls.Count > 0)
				{
					this.DisableEditBoxes(control.Controls);
				}
			}
		}

		/// <summary>
		/// Frees the designer container only when disposing is true, and then always calls the base
		/// method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on this control and each group box while children are added, and
		/// resumed at the end. Positions and texts come from resources through ApplyResources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GeometryControl));
			this.groupBox3 = new GroupBox();
			this.editBox2 = new EditBox();
			this.editBox1 = new EditBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.groupBox1 = new GroupBox();
			this.label5 = new Label();
			this.editBox5 = new EditBox();
			this.label4 = new Label();
			this.editBox4 = new EditBox();
			this.label3 = new Label();
			this.editBox3 = new EditBox();
			this.groupBox2 = new GroupBox();
			this.label13 = new Label();
			this.editBox10 = new EditBox();
			this.label12 = new Label();
			this.label11 = new Label();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.editBox9 = new EditBox();
			this.editBox7 = new EditBox();
			this.editBox8 = new EditBox();
			this.editBox6 = new EditBox();
			this.label23 = new Label();
			this.label24 = new Label();
			this.label25 = new Label();
			this.groupBox4 = new GroupBox();
			this.pictureBox3 = new PictureBox();
			this.radioButton2 = new RadioButton();
			this.radioButton1 = new RadioButton();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.checkBox1 = new CheckBox();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.groupBox3.Controls.Add(this.editBox2);
			this.groupBox3.Controls.Add(this.editBox1);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label1);
			componentResourceManager.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.editBox2.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox2.ColorBackgroundStandard = SystemColors.Window;
			this.editBox2.CorrectValue = "";
			this.editBox2.DataType = EditBox.EControlType.LENGTH;
			this.editBox2.Epsilon = 0.0;
			this.editBox2.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox2, "editBox2");
			this.editBox2.Name = "editBox2";
			this.editBox2.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox2.RangeMax = 0.0;
			this.editBox2.RangeMin = 0.0;
			this.editBox2.RememberCorrect = false;
			this.editBox2.RoundingFractional = EFractialRound.DEC_0;
			this.editBox2.RoundingIncrement = 1E-08;
			this.editBox2.Separator = ".";
			this.editBox1.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox1.ColorBackgroundStandard = SystemColors.Window;
			this.editBox1.CorrectValue = "";
			this.editBox1.DataType = EditBox.EControlType.LENGTH;
			this.editBox1.Epsilon = 0.0;
			this.editBox1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox1, "editBox1");
			this.editBox1.Name = "editBox1";
			this.editBox1.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox1.RangeMax = 0.0;
			this.editBox1.RangeMin = 0.0;
			this.editBox1.RememberCorrect = false;
			this.editBox1.RoundingFractional = EFractialRound.DEC_0;
			this.editBox1.RoundingIncrement = 1E-08;
			this.editBox1.Separator = ".";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.UseWaitCursor = true;
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.editBox5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.editBox4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.editBox3);
			componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.editBox5.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox5.ColorBackgroundStandard = SystemColors.Window;
			this.editBox5.CorrectValue = "";
			this.editBox5.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox5.Epsilon = 0.0;
			this.editBox5.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox5, "editBox5");
			this.editBox5.Name = "editBox5";
			this.editBox5.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox5.RangeMax = 0.0;
			this.editBox5.RangeMin = 0.0;
			this.editBox5.RememberCorrect = false;
			this.editBox5.RoundingFractional = EFractialRound.DEC_0;
			this.editBox5.RoundingIncrement = 0.01;
			this.editBox5.Separator = ".";
			this.editBox5.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.editBox4.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox4.ColorBackgroundStandard = SystemColors.Window;
			this.editBox4.CorrectValue = "";
			this.editBox4.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox4.Epsilon = 0.0;
			this.editBox4.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox4, "editBox4");
			this.editBox4.Name = "editBox4";
			this.editBox4.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox4.RangeMax = 0.0;
			this.editBox4.RangeMin = 0.0;
			this.editBox4.RememberCorrect = false;
			this.editBox4.RoundingFractional = EFractialRound.DEC_0;
			this.editBox4.RoundingIncrement = 0.01;
			this.editBox4.Separator = ".";
			this.editBox4.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.editBox3.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox3.ColorBackgroundStandard = SystemColors.Window;
			this.editBox3.CorrectValue = "";
			this.editBox3.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox3.Epsilon = 0.0;
			this.editBox3.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox3, "editBox3");
			this.editBox3.Name = "editBox3";
			this.editBox3.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox3.RangeMax = 0.0;
			this.editBox3.RangeMin = 0.0;
			this.editBox3.RememberCorrect = false;
			this.editBox3.RoundingFractional = EFractialRound.DEC_0;
			this.editBox3.RoundingIncrement = 0.01;
			this.editBox3.Separator = ".";
			this.editBox3.Tag = "UC_SectionDim";
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.editBox10);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.editBox9);
			this.groupBox2.Controls.Add(this.editBox7);
			this.groupBox2.Controls.Add(this.editBox8);
			this.groupBox2.Controls.Add(this.editBox6);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.label25);
			componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			componentResourceManager.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.editBox10.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox10.ColorBackgroundStandard = SystemColors.Window;
			this.editBox10.CorrectValue = "";
			this.editBox10.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox10.Epsilon = 0.0;
			this.editBox10.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox10, "editBox10");
			this.editBox10.Name = "editBox10";
			this.editBox10.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox10.RangeMax = 0.0;
			this.editBox10.RangeMin = 0.0;
			this.editBox10.RememberCorrect = false;
			this.editBox10.RoundingFractional = EFractialRound.DEC_0;
			this.editBox10.RoundingIncrement = 0.01;
			this.editBox10.Separator = ".";
			this.editBox10.Tag = "UC_Number";
			componentResourceManager.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			componentResourceManager.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			componentResourceManager.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			componentResourceManager.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.editBox9.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox9.ColorBackgroundStandard = SystemColors.Window;
			this.editBox9.CorrectValue = "";
			this.editBox9.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox9.Epsilon = 0.0;
			this.editBox9.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox9, "editBox9");
			this.editBox9.Name = "editBox9";
			this.editBox9.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox9.RangeMax = 0.0;
			this.editBox9.RangeMin = 0.0;
			this.editBox9.RememberCorrect = false;
			this.editBox9.RoundingFractional = EFractialRound.DEC_0;
			this.editBox9.RoundingIncrement = 0.01;
			this.editBox9.Separator = ".";
			this.editBox9.Tag = "UC_StructureDim";
			this.editBox7.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox7.ColorBackgroundStandard = SystemColors.Window;
			this.editBox7.CorrectValue = "";
			this.editBox7.DataType = EditBox.EControlType.LENGTH;
			this.editBox7.Epsilon = 0.0;
			this.editBox7.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox7, "editBox7");
			this.editBox7.Name = "editBox7";
			this.editBox7.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox7.RangeMax = 0.0;
			this.editBox7.RangeMin = 0.0;
			this.editBox7.RememberCorrect = false;
			this.editBox7.RoundingFractional = EFractialRound.DEC_0;
			this.editBox7.RoundingIncrement = 1E-08;
			this.editBox7.Separator = ".";
			this.editBox8.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox8.ColorBackgroundStandard = SystemColors.Window;
			this.editBox8.CorrectValue = "";
			this.editBox8.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox8.Epsilon = 0.0;
			this.editBox8.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox8, "editBox8");
			this.editBox8.Name = "editBox8";
			this.editBox8.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox8.RangeMax = 0.0;
			this.editBox8.RangeMin = 0.0;
			this.editBox8.RememberCorrect = false;
			this.editBox8.RoundingFractional = EFractialRound.DEC_0;
			this.editBox8.RoundingIncrement = 0.01;
			this.editBox8.Separator = ".";
			this.editBox8.Tag = "UC_StructureDim";
			this.editBox6.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox6.ColorBackgroundStandard = SystemColors.Window;
			this.editBox6.CorrectValue = "";
			this.editBox6.DataType = EditBox.EControlType.LENGTH_UNSIGNED;
			this.editBox6.Epsilon = 0.0;
			this.editBox6.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editBox6, "editBox6");
			this.editBox6.Name = "editBox6";
			this.editBox6.OnDisableAction = EditBox.EOnDisable.CORRECTVALUE;
			this.editBox6.RangeMax = 0.0;
			this.editBox6.RangeMin = 0.0;
			this.editBox6.RememberCorrect = false;
			this.editBox6.RoundingFractional = EFractialRound.DEC_0;
			this.editBox6.RoundingIncrement = 0.01;
			this.editBox6.Separator = ".";
			this.editBox6.Tag = "UC_Number";
			componentResourceManager.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			componentResourceManager.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			componentResourceManager.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			this.groupBox4.Controls.Add(this.pictureBox3);
			this.groupBox4.Controls.Add(this.radioButton2);
			this.groupBox4.Controls.Add(this.radioButton1);
			this.groupBox4.Controls.Add(this.pictureBox2);
			componentResourceManager.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			componentResourceManager.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			componentResourceManager.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Checked = true;
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabStop = true;
			this.radioButton1.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox3);
			base.Name = "UserControlGeom";
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((ISupportInitialize)this.pictureBox3).EndInit();
			((ISupportInitialize)this.pictureBox2).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
