/*
 * Builds a page of five edit boxes, two check boxes and a picture, and binds the edit boxes to a
 * DimensionMapper. SetDialog reads the extension's data store, registers editBox0 to editBox4
 * under indices 0 to 4, loads the picture, and then writes a name and four scaled numbers as
 * defaults. The check boxes are only laid out, and SetData does nothing.
 */
#region
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using PileModel;
using PileData;
using HostExtensions;
using REX.Common;
using DimensionMapping;
using DialogBinding;
#endregion
namespace REX.DReinfPile.Resources.Dialogs
{
	public class UserControlGeomASD : REXExtensionControl, IDialogBinder
	{
		private PileData2 pileData;
		private DimensionMapper dimensionMapper;
		private double unitFactor;
		private IContainer components;
		private PictureBox pictureBox1;
		private GroupBox groupBox3;
		private CheckBox checkBox1;
		private EditBox editBox1;
		private EditBox editBox0;
		private Label label2;
		private Label label1;
		private GroupBox groupBox1;
		private EditBox editBox2;
		private EditBox editBox4;
		private EditBox editBox3;
		private Label label15;
		private Label label14;
		private Label label29;
		private Label label13;
		private Label label28;
		private Label label5;
		private Label label6;
		private CheckBox checkBox2;
		private GroupBox groupBox2;
		public UserControlGeomASD(REXExtension ext)
		: base(ext)
		{
			InitializeComponent();
			// Every numeric default in SetDefaultValues is multiplied by this factor before it
			// reaches the mapper, so changing it rescales all four of them.
			unitFactor = 0.003280969067023636;
		}
		
		
		public void SetDialog()
		{
			MainExtension extension = (MainExtension)base.ThisExtension;
			pileData = extension.GetDataStore();
			// The 5 matches the five edit boxes registered below under indices 0 to 4, and
			// SetDefaultValues addresses them by the same indices.
			dimensionMapper = new DimensionMapper(extension, 5, extension.ThisApplication.Context2.Product.Type);
			dimensionMapper.AddControl(0, editBox0);
			dimensionMapper.AddControl(1, editBox1);
			dimensionMapper.AddControl(2, editBox2);
			dimensionMapper.AddControl(3, editBox3);
			dimensionMapper.AddControl(4, editBox4);
			pictureBox1.BackgroundImage = Properties.Resources.GeomRCadPileCapBitmap();
			// Runs last because it writes through dimensionMapper, which stays null until the
			// lines above create it and register the boxes.
			SetDefaultValues();
		}

		private void SetDefaultValues()
		{
			dimensionMapper.SetText(0, "Pile1");
			dimensionMapper.SetValue(1, 1d * unitFactor);
			dimensionMapper.SetValue(2, 800d * unitFactor);
			dimensionMapper.SetValue(3, 6000d * unitFactor);
			dimensionMapper.SetValue(4, 1200d * unitFactor);
		}

		public void SetData()
		{
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			pictureBox1 = new PictureBox();
			groupBox3 = new GroupBox();
			checkBox1 = new CheckBox();
			editBox1 = new EditBox();
			editBox0 = new EditBox();
			label2 = new Label();
			label1 = new Label();
			groupBox1 = new GroupBox();
			editBox2 = new EditBox();
			editBox4 = new EditBox();
			editBox3 = new EditBox();
			label15 = new Label();
			label14 = new Label();
			label29 = new Label();
			label13 = new Label();
			label28 = new Label();
			label5 = new Label();
			label6 = new Label();
			checkBox2 = new CheckBox();
			groupBox2 = new GroupBox();
			((ISupportInitialize)pictureBox1).BeginInit();
			groupBox3.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			this.SuspendLayout();
			pictureBox1.BackColor = Color.White;
			pictureBox1.BackgroundImageLayout = ImageLayout.Center;
			pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			pictureBox1.ImeMode = ImeMode.NoControl;
			pictureBox1.InitialImage = null;
			pictureBox1.Location = new Point(480, 1);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(265, 360);
			pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 4;
			pictureBox1.TabStop = false;
			groupBox3.Controls.Add(checkBox1);
			groupBox3.Controls.Add(editBox1);
			groupBox3.Controls.Add(editBox0);
			groupBox3.Controls.Add(label2);
			groupBox3.Controls.Add(label1);
			groupBox3.Location = new Point(3, 3);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new Size(471, 96);
			groupBox3.TabIndex = 5;
			groupBox3.TabStop = false;
			groupBox3.Text = "Identyfikacja";
			checkBox1.AutoSize = true;
			checkBox1.ImeMode = ImeMode.NoControl;
			checkBox1.Location = new Point(9, 71);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(94, 17);
			checkBox1.TabIndex = 8;
			checkBox1.Text = "Dodaj element";
			checkBox1.UseVisualStyleBackColor = true;
			editBox1.ColorBackgroundDisabled = SystemColors.Control;
			editBox1.ColorBackgroundStandard = SystemColors.Window;
			editBox1.CorrectValue = "";
			editBox1.DataType = EditBox.EControlType.D;
			editBox1.Epsilon = 0d;
			editBox1.InvalidCharacters = "";
			editBox1.Location = new Point(111, 45);
			editBox1.Name = "editBox1";
			editBox1.OnDisableAction = EditBox.EOnDisable.ResetToDefaut;
			editBox1.RangeMax = 0d;
			editBox1.RangeMin = 0d;
			editBox1.RememberCorrect = false;
			editBox1.RoundingFractional = EFractialRound.N;
			editBox1.RoundingIncrement = 1E-08d;
			editBox1.Separator = ".";
			editBox1.Size = new Size(85, 20);
			editBox1.TabIndex = 2;
			editBox1.Tag = "UC_SectionDim";
			editBox0.ColorBackgroundDisabled = SystemColors.Control;
			editBox0.ColorBackgroundStandard = SystemColors.Window;
			editBox0.CorrectValue = "";
			editBox0.DataType = EditBox.EControlType.D;
			editBox0.Epsilon = 0d;
			editBox0.InvalidCharacters = "";
			editBox0.Location = new Point(111, 19);
			editBox0.Name = "editBox0";
			editBox0.OnDisableAction = EditBox.EOnDisable.ResetToDefaut;
			editBox0.RangeMax = 0d;
			editBox0.RangeMin = 0d;
			editBox0.RememberCorrect = false;
			editBox0.RoundingFractional = EFractialRound.N;
			editBox0.RoundingIncrement = 1E-08d;
			editBox0.Separator = ".";
			editBox0.Size = new Size(342, 20);
			editBox0.TabIndex = 1;
			label2.ImeMode = ImeMode.NoControl;
			label2.Location = new Point(7, 48);
			label2.Name = "label2";
			label2.Size = new Size(98, 13);
			label2.TabIndex = 7;
			label2.Text = "Ilość elementów:";
			label2.TextAlign = ContentAlignment.MiddleLeft;
			label1.ImeMode = ImeMode.NoControl;
			label1.Location = new Point(6, 22);
			label1.Name = "label1";
			label1.RightToLeft = RightToLeft.No;
			label1.Size = new Size(98, 13);
			label1.TabIndex = 1;
			label1.Text = "Nazwa elementu:";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			label1.UseWaitCursor = true;
			groupBox1.Controls.Add(editBox2);
			groupBox1.Controls.Add(editBox4);
			groupBox1.Controls.Add(editBox3);
			groupBox1.Controls.Add(label15);
			groupBox1.Controls.Add(label14);
			groupBox1.Controls.Add(label29);
			groupBox1.Controls.Add(label13);
			groupBox1.Controls.Add(label28);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(label6);
			groupBox1.Location = new Point(3, 99);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(471, 86);
			groupBox1.TabIndex = 6;
			groupBox1.TabStop = false;
			groupBox1.Text = "Wymiary pala";
			editBox2.ColorBackgroundDisabled = SystemColors.Control;
			editBox2.ColorBackgroundStandard = SystemColors.Window;
			editBox2.CorrectValue = "";
			editBox2.DataType = EditBox.EControlType.N;
			editBox2.Epsilon = 0d;
			editBox2.InvalidCharacters = "";
			editBox2.Location = new Point(111, 25);
			editBox2.Name = "editBox2";
			editBox2.OnDisableAction = EditBox.EOnDisable.ResetToDefaut;
			editBox2.RangeMax = 0d;
			editBox2.RangeMin = 0d;
			editBox2.RememberCorrect = false;
			editBox2.RoundingFractional = EFractialRound.N;
			editBox2.RoundingIncrement = 0.01d;
			editBox2.Separator = ".";
			editBox2.Size = new Size(85, 20);
			editBox2.TabIndex = 6;
			editBox2.Tag = "UC_SectionDim";
			editBox2.TextAlign = HorizontalAlignment.Right;
			editBox4.ColorBackgroundDisabled = SystemColors.Control;
			editBox4.ColorBackgroundStandard = SystemColors.Window;
			editBox4.CorrectValue = "";
			editBox4.DataType = EditBox.EControlType.N;
			editBox4.Epsilon = 0d;
			editBox4.InvalidCharacters = "";
			editBox4.Location = new Point(368, 40);
			editBox4.Name = "editBox4";
			editBox4.OnDisableAction = EditBox.EOnDisable.ResetToDefaut;
			editBox4.RangeMax = 0d;
			editBox4.RangeMin = 0d;
			editBox4.RememberCorrect = false;
			editBox4.RoundingFractional = EFractialRound.N;
			editBox4.RoundingIncrement = 0.01d;
			editBox4.Separator = ".";
			editBox4.Size = new Size(85, 20);
			editBox4.TabIndex = 7;
			editBox4.Tag = "UC_StructureDim";
			editBox4.TextAlign = HorizontalAlignment.Right;
			editBox3.ColorBackgroundDisabled = SystemColors.Control;
			editBox3.ColorBackgroundStandard = SystemColors.Window;
			editBox3.CorrectValue = "";
			editBox3.DataType = EditBox.EControlType.N;
			editBox3.Epsilon = 0d;
			editBox3.InvalidCharacters = "";
			editBox3.Location = new Point(111, 51);
			editBox3.Name = "editBox3";
			editBox3.OnDisableAction = EditBox.EOnDisable.ResetToDefaut;
			editBox3.RangeMax = 0d;
			editBox3.RangeMin = 0d;
			editBox3.RememberCorrect = false;
			editBox3.RoundingFractional = EFractialRound.N;
			editBox3.RoundingIncrement = 0.01d;
			editBox3.Separator = ".";
			editBox3.Size = new Size(85, 20);
			editBox3.TabIndex = 7;
			editBox3.Tag = "UC_StructureDim";
			editBox3.TextAlign = HorizontalAlignment.Right;
			label15.AutoSize = true;
			label15.ImeMode = ImeMode.NoControl;
			label15.Location = new Point(349, 43);
			label15.Name = "label15";
			label15.Size = new Size(13, 13);
			label15.TabIndex = 12;
			label15.Text = "=";
			label14.AutoSize = true;
			label14.Font = new Font("Microsoft Sans Serif", 7F);
			label14.ImeMode = ImeMode.NoControl;
			label14.Location = new Point(340, 47);
			label14.Name = "label14";
			label14.Size = new Size(12, 13);
			label14.TabIndex = 11;
			label14.Text = "c";
			label29.AutoSize = true;
			label29.ImeMode = ImeMode.NoControl;
			label29.Location = new Point(94, 54);
			label29.Name = "label29";
			label29.Size = new Size(13, 13);
			label29.TabIndex = 12;
			label29.Text = "=";
			label13.AutoSize = true;
			label13.ImeMode = ImeMode.NoControl;
			label13.Location = new Point(330, 43);
			label13.Name = "label13";
			label13.Size = new Size(13, 13);
			label13.TabIndex = 2;
			label13.Text = "h";
			label28.AutoSize = true;
			label28.Font = new Font("Microsoft Sans Serif", 7F);
			label28.ImeMode = ImeMode.NoControl;
			label28.Location = new Point(85, 58);
			label28.Name = "label28";
			label28.Size = new Size(13, 13);
			label28.TabIndex = 11;
			label28.Text = "p";
			label5.AutoSize = true;
			label5.ImeMode = ImeMode.NoControl;
			label5.Location = new Point(76, 54);
			label5.Name = "label5";
			label5.Size = new Size(13, 13);
			label5.TabIndex = 2;
			label5.Text = "h";
			label6.AutoSize = true;
			label6.ImeMode = ImeMode.NoControl;
			label6.Location = new Point(83, 28);
			label6.Name = "label6";
			label6.Size = new Size(24, 13);
			label6.TabIndex = 0;
			label6.Text = "D =";
			checkBox2.AutoSize = true;
			checkBox2.Checked = true;
			checkBox2.CheckState = CheckState.Checked;
			checkBox2.Location = new Point(10, 22);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(106, 17);
			checkBox2.TabIndex = 7;
			checkBox2.Text = "Narysuj zbrojenie";
			checkBox2.UseVisualStyleBackColor = true;
			groupBox2.Controls.Add(checkBox2);
			groupBox2.Location = new Point(3, 185);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(471, 54);
			groupBox2.TabIndex = 6;
			groupBox2.TabStop = false;
			groupBox2.Text = "Zbrojenie elementu";
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Controls.Add(groupBox3);
			Controls.Add(pictureBox1);
			Name = "UserControlGeomRCad";
			Size = new Size(750, 365);
			((ISupportInitialize)pictureBox1).EndInit();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
