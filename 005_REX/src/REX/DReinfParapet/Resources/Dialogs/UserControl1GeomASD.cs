/*
 * Edits a parapet's geometry and naming settings in a WinForms control hosted by the extension.
 * SetDialog gets the extension's data store, binds each edit box to a parameter key through a
 * ControlBinder, fills the shape combo, restores the stored shape, shows that shape's panel and
 * loads values and limits into the boxes. After that, OnParameterChanged copies edited dimensions
 * straight into the shared geometry object, while SetData writes the shape index, name, number and
 * check boxes back to the settings. SetDialog must run first, since it creates the binder and the
 * data reference the other methods use.
 */
using Extension;
using HV2hrt0VktkJWhTnqrr;

namespace REX.DReinfParapet.Resources.Dialogs
{
	/// <summary>
	/// Controls for all shapes exist at once; shape-specific boxes sit in panel2, panel3 and
	/// panel4, and at most one of those panels is shown.
	/// </summary>
	public class UserControl1GeomASD : REX.Common.REXExtensionControl, GeometryDialog
	{
		/// <summary>
		/// Data store taken from the extension in SetDialog; null until then, which SetData checks.
		/// </summary>
		private ExtensionData extensionData;

		/// <summary>
		/// Maps parameter keys such as "H" or "b1_1" to edit boxes; created in SetDialog, so
		/// LoadValues and OnParameterChanged depend on SetDialog having run.
		/// </summary>
		private ControlBinder binder;

		/// <summary>
		/// Selected shape as a combo index, 0 to 3; GetShapeType turns it into a TypeShape and
		/// SetData stores it.
		/// </summary>
		private int shapeIndex;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.GroupBox groupBox1;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox5;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox4;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox2;

		private System.Windows.Forms.Label label2;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox1;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox0;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.Label label13;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.GroupBox groupBox3;

		private System.Windows.Forms.CheckBox checkBox1;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox7;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox6;

		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.Label label12;

		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.CheckBox checkBox2;

		private ImageComboBox comboBoxImage1;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Label label14;

		private System.Windows.Forms.ImageList imageList1;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.Panel panel3;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox11;

		private System.Windows.Forms.Label label19;

		private System.Windows.Forms.Label label18;

		private System.Windows.Forms.Label label17;

		private System.Windows.Forms.Label label16;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox10;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox9;

		private System.Windows.Forms.Label label15;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox8;

		private System.Windows.Forms.Label label22;

		private System.Windows.Forms.Label label21;

		private System.Windows.Forms.Label label20;

		private System.Windows.Forms.Panel panel4;

		private System.Windows.Forms.Label label25;

		private System.Windows.Forms.Label label24;

		private System.Windows.Forms.Label label23;

		private System.Windows.Forms.Label label26;

		private System.Windows.Forms.Label label27;

		private System.Windows.Forms.Label label28;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox13;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox14;

		private System.Windows.Forms.Label label30;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox15;

		/// <summary>
		/// Only builds the controls; no data is loaded until SetDialog.
		/// </summary>
		public UserControl1GeomASD(REX.Common.REXExtension Ext) : base(Ext)
		{
			InitializeComponent();
		}

		public void SetDialog()
		{
			Extension.ParapetExtension parapetExtension = (Extension.ParapetExtension)ThisExtension;
			extensionData = parapetExtension.GetDataStore();
			binder = new ControlBinder(parapetExtension, 8, parapetExtension.ThisApplication.Context2.Product.Type);
			// The case numbers in OnParameterChanged line up with the position of each call here,
			// so "H" is 0, "Name" 6, "w_1" 8 and "a" 12; keep both in step when changing either.
			binder.Bind(editBox0, "H");
			binder.Bind(editBox1, "L");
			binder.Bind(editBox2, "g1");
			binder.Bind(editBox3, "g2");
			binder.Bind(editBox4, "w");
			binder.Bind(editBox5, "h0");
			// Name and Number, positions 6 and 7, are not handled in OnParameterChanged; SetData
			// reads them from the binder instead.
			binder.Bind(editBox6, "Name");
			binder.Bind(editBox7, "Number");
			// w_1 and h0_1 repeat w and h0, and b1_1 and b2_1 repeat b1 and b2, on other shape
			// panels; each pair feeds the same geometry field.
			binder.Bind(editBox8, "w_1");
			binder.Bind(editBox9, "h0_1");
			binder.Bind(editBox10, "b1");
			binder.Bind(editBox11, "b2");
			binder.Bind(editBox15, "a");
			binder.Bind(editBox14, "b1_1");
			binder.Bind(editBox13, "b2_1");
			pictureBox1.BackgroundImage = REX.DReinfParapet.Resources.Other.Images.BmpGeom1();
			// The combo is filled before the range check below, which needs Items.Count.
			FillShapeCombo();
			shapeIndex = extensionData.Settings.ShapeIndex;
			// An out-of-range stored index, for example 7 with four shapes, falls back to 0, the
			// basic shape.
			if (shapeIndex >= comboBoxImage1.Items.Count || shapeIndex < 0)
			{
				shapeIndex = 0;
			}
			// The change handler is detached while the stored index is selected, so the stored
			// geometry is kept for LoadValues instead of being reset to its defaults.
			if (comboBoxImage1.Items.Count > 0)
			{
				comboBoxImage1.SelectedIndexChanged -= comboBoxImage1_SelectedIndexChanged;
				comboBoxImage1.SelectedIndex = shapeIndex;
				comboBoxImage1.SelectedIndexChanged += comboBoxImage1_SelectedIndexChanged;
			}
			// UpdatePanels reads shapeIndex, so it runs only after the index is settled.
			UpdatePanels();
			LoadValues();
			checkBox1.Checked = extensionData.Settings.FirstOption;
			checkBox2.Checked = extensionData.Settings.SecondOption;
			// Subscribed last, so values pushed into the boxes by LoadValues cannot reach
			// OnParameterChanged and rewrite the geometry.
			binder.ParameterChanged += OnParameterChanged;
		}

		/// <summary>
		/// Copies only settings, not geometry, since dimensions were already written to the
		/// geometry as they were edited. Does nothing if SetDialog never ran.
		/// </summary>
		public void SetData()
		{
			if (extensionData != null)
			{
				extensionData.Settings.ShapeIndex = shapeIndex;
				extensionData.Settings.Name = binder.GetText("Name");
				// The binder value is a double; the cast drops any fraction, so 3.0 gives 3.
				extensionData.Settings.Number = (int)binder.GetValue("Number");
				extensionData.Settings.FirstOption = checkBox1.Checked;
				extensionData.Settings.SecondOption = checkBox2.Checked;
			}
		}

		/// <summary>
		/// Indices 0 to 3 map to Basic, Cantilever, Slanted and Sharp, in the order FillShapeCombo
		/// adds the images; any other index gives TypeShape.Null.
		/// </summary>
		private TypeShape GetShapeType()
		{
			return shapeIndex switch
			{
				0 => TypeShape.Basic, 
				1 => TypeShape.Cantilever, 
				2 => TypeShape.Slanted, 
				3 => TypeShape.Sharp, 
				_ => TypeShape.Null, 
			};
		}

		/// <summary>
		/// Repairs the settings, then pushes settings and geometry into the boxes; maximums are set
		/// before the values and minimums after them.
		/// </summary>
		private void LoadValues()
		{
			ExtensionData.ParapetSettings settings = extensionData.Settings;
			DataGeometry geometry = extensionData.Geometry;
			// A number of 0 or less becomes 1, matching the minimum of 1 set below.
			if (settings.Number <= 0)
			{
				settings.Number = 1;
			}
			// An empty name is replaced by the default text with "1" appended.
			if (settings.Name == "")
			{
				settings.Name = REX.DReinfParapet.Resources.Strings.Texts.DefaultName() + "1";
			}
			binder.SetMaximum("Number", false, 0.0);
			binder.SetMaximum("H", false, 0.0);
			binder.SetMaximum("L", false, 0.0);
			binder.SetMaximum("g1", false, 0.0);
			binder.SetMaximum("g2", false, 0.0);
			binder.SetMaximum("w", false, 0.0);
			binder.SetMaximum("h0", false, 0.0);
			binder.SetMaximum("w_1", false, 0.0);
			binder.SetMaximum("h0_1", false, 0.0);
			binder.SetMaximum("b1", false, 0.0);
			binder.SetMaximum("b2", false, 0.0);
			binder.SetMaximum("a", false, 0.0);
			binder.SetMaximum("b1_1", false, 0.0);
			binder.SetMaximum("b2_1", false, 0.0);
			binder.SetText("Name", settings.Name);
			binder.SetValue("Number", settings.Number);
			binder.SetValue("H", geometry.Height);
			binder.SetValue("L", geometry.Length);
			binder.SetValue("h0", geometry.BaseHeight);
			binder.SetValue("g1", geometry.FirstGap);
			binder.SetValue("g2", geometry.SecondGap);
			binder.SetValue("w", geometry.Width);
			// Both boxes of each twin pair start from one geometry field.
			binder.SetValue("w_1", geometry.Width);
			binder.SetValue("h0_1", geometry.BaseHeight);
			binder.SetValue("b1", geometry.FirstBevel);
			binder.SetValue("b2", geometry.SecondBevel);
			binder.SetValue("a", geometry.Allowance);
			binder.SetValue("b1_1", geometry.FirstBevel);
			binder.SetValue("b2_1", geometry.SecondBevel);
			binder.SetMinimum("Number", true, 1.0);
			// Dimension minimums are twice MinimalDimension; with MinimalDimension 0.05 the
			// minimum is 0.1.
			binder.SetMinimum("H", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("h0", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("g1", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("g2", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("w", true, extensionData.MinimalDimension * 2.0);
			// The remaining boxes get the same minimum.
			binder.SetMinimum("w_1", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("h0_1", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("b1", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("b2", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("a", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("b1_1", true, extensionData.MinimalDimension * 2.0);
			binder.SetMinimum("b2_1", true, extensionData.MinimalDimension * 2.0);
		}

		/// <summary>
		/// Rebuilds the image list from four shape images and adds one combo item per image, item i
		/// using image i, so the combo holds exactly as many items as images.
		/// </summary>
		private void FillShapeCombo()
		{
			imageList1.Images.Clear();
			imageList1.Images.Add(REX.DReinfParapet.Resources.Other.Images.ComboAsdType1());
			imageList1.Images.Add(REX.DReinfParapet.Resources.Other.Images.ComboAsdType2());
			imageList1.Images.Add(REX.DReinfParapet.Resources.Other.Images.ComboAsdType3());
			imageList1.Images.Add(REX.DReinfParapet.Resources.Other.Images.ComboAsdType4());
			// Items are cleared before the image list is set, so repeated calls do not duplicate
			// entries.
			comboBoxImage1.Items.Clear();
			comboBoxImage1.SetImageList(imageList1);
			for (int i = 0; i < comboBoxImage1.GetImageList().Images.Count; i++)
			{
				comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
			}
		}

		/// <summary>
		/// Resets the whole geometry to defaults, then sets the type, so the stored type is the
		/// current shape whatever SetDefault assigns.
		/// </summary>
		private void ApplyShapeDefaults()
		{
			DataGeometry geometry = extensionData.Geometry;
			geometry.SetDefault();
			geometry.Type = GetShapeType();
		}

		/// <summary>
		/// Hides all three shape panels, then shows at most one; Basic and Null leave them all
		/// hidden, and panel1 with H, L, g1 and g2 is not touched here.
		/// </summary>
		private void UpdatePanels()
		{
			panel2.Visible = false;
			panel3.Visible = false;
			panel4.Visible = false;
			switch (GetShapeType())
			{
			case TypeShape.Cantilever:
				panel2.Visible = true;
				break;
			case TypeShape.Slanted:
				panel3.Visible = true;
				break;
			case TypeShape.Sharp:
				panel4.Visible = true;
				break;
			}
		}

		/// <summary>
		/// Copies the edited value at position idx into the geometry. Positions 6 and 7 and any
		/// position above 14 return at once. A value of 0.0 is skipped, so the field keeps its
		/// previous value; changing "b1" to 0 leaves FirstBevel as it was.
		/// </summary>
		private void OnParameterChanged(object sender, int idx)
		{
			DataGeometry geometry = extensionData.Geometry;
			double num = 0.0;
			switch (idx)
			{
			default:
				return;
			case 0:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.Height = num;
				}
				break;
			case 1:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.Length = num;
				}
				break;
			case 2:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.FirstGap = num;
				}
				break;
			case 3:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.SecondGap = num;
				}
				break;
			case 4:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.Width = num;
				}
				break;
			case 5:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.BaseHeight = num;
				}
				break;
			// Positions 8 and 9 write the same fields as 4 and 5, so the twin boxes share Width
			// and BaseHeight.
			case 8:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.Width = num;
				}
				break;
			case 9:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.BaseHeight = num;
				}
				break;
			case 10:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.FirstBevel = num;
				}
				break;
			case 11:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.SecondBevel = num;
				}
				break;
			case 12:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.Allowance = num;
				}
				break;
			// Positions 13 and 14 write the same bevel fields as 10 and 11.
			case 13:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.FirstBevel = num;
				}
				break;
			case 14:
				num = binder.GetValueAt(idx);
				if (num != 0.0)
				{
					geometry.SecondBevel = num;
				}
				break;
			}
		}

		/// <summary>
		/// A SelectedIndex of -1 means no item is selected, as after Items.Clear in FillShapeCombo,
		/// and is ignored.
		/// </summary>
		private void comboBoxImage1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxImage1.SelectedIndex >= 0)
			{
				shapeIndex = comboBoxImage1.SelectedIndex;
				UpdatePanels();
				// Runs after shapeIndex is updated, so the geometry type becomes the newly chosen
				// shape; picking a shape replaces the previous dimensions with defaults.
				ApplyShapeDefaults();
			}
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Disposing the designer container also disposes imageList1, which was created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, nests them in the group boxes and panels, and applies sizes,
		/// positions and texts from the control's resources while layout is suspended, resuming it
		/// at the end. Each EditBox starts with zero range limits; LoadValues later sets limits
		/// through the binder.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(UserControl1GeomASD));
			pictureBox1 = new System.Windows.Forms.PictureBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			panel3 = new System.Windows.Forms.Panel();
			label22 = new System.Windows.Forms.Label();
			label21 = new System.Windows.Forms.Label();
			label20 = new System.Windows.Forms.Label();
			editBox11 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label19 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			editBox10 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox9 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label15 = new System.Windows.Forms.Label();
			editBox8 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			panel4 = new System.Windows.Forms.Panel();
			label25 = new System.Windows.Forms.Label();
			label24 = new System.Windows.Forms.Label();
			label23 = new System.Windows.Forms.Label();
			label26 = new System.Windows.Forms.Label();
			label27 = new System.Windows.Forms.Label();
			label28 = new System.Windows.Forms.Label();
			editBox13 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox14 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label30 = new System.Windows.Forms.Label();
			editBox15 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			panel2 = new System.Windows.Forms.Panel();
			editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label13 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label2 = new System.Windows.Forms.Label();
			editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox0 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label10 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			comboBoxImage1 = new ImageComboBox();
			groupBox3 = new System.Windows.Forms.GroupBox();
			checkBox1 = new System.Windows.Forms.CheckBox();
			editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label11 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			checkBox2 = new System.Windows.Forms.CheckBox();
			imageList1 = new System.Windows.Forms.ImageList(components);
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			groupBox1.SuspendLayout();
			panel3.SuspendLayout();
			panel4.SuspendLayout();
			panel2.SuspendLayout();
			panel1.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox2.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			groupBox1.Controls.Add(panel3);
			groupBox1.Controls.Add(panel4);
			groupBox1.Controls.Add(panel2);
			groupBox1.Controls.Add(label14);
			groupBox1.Controls.Add(panel1);
			groupBox1.Controls.Add(comboBoxImage1);
			componentResourceManager.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			panel3.Controls.Add(label22);
			panel3.Controls.Add(label21);
			panel3.Controls.Add(label20);
			panel3.Controls.Add(editBox11);
			panel3.Controls.Add(label19);
			panel3.Controls.Add(label18);
			panel3.Controls.Add(label17);
			panel3.Controls.Add(label16);
			panel3.Controls.Add(editBox10);
			panel3.Controls.Add(editBox9);
			panel3.Controls.Add(label15);
			panel3.Controls.Add(editBox8);
			componentResourceManager.ApplyResources(panel3, "panel3");
			panel3.Name = "panel3";
			componentResourceManager.ApplyResources(label22, "label22");
			label22.Name = "label22";
			componentResourceManager.ApplyResources(label21, "label21");
			label21.Name = "label21";
			componentResourceManager.ApplyResources(label20, "label20");
			label20.Name = "label20";
			editBox11.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox11.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox11.CorrectValue = "";
			editBox11.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox11.Epsilon = 0.0;
			editBox11.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox11, "editBox11");
			editBox11.Name = "editBox11";
			editBox11.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox11.RangeMax = 0.0;
			editBox11.RangeMin = 0.0;
			editBox11.RememberCorrect = false;
			editBox11.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox11.RoundingIncrement = 0.01;
			editBox11.Separator = ".";
			editBox11.Tag = "UC_StructureDim";
			componentResourceManager.ApplyResources(label19, "label19");
			label19.Name = "label19";
			componentResourceManager.ApplyResources(label18, "label18");
			label18.Name = "label18";
			componentResourceManager.ApplyResources(label17, "label17");
			label17.Name = "label17";
			componentResourceManager.ApplyResources(label16, "label16");
			label16.Name = "label16";
			editBox10.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox10.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox10.CorrectValue = "";
			editBox10.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox10.Epsilon = 0.0;
			editBox10.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox10, "editBox10");
			editBox10.Name = "editBox10";
			editBox10.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox10.RangeMax = 0.0;
			editBox10.RangeMin = 0.0;
			editBox10.RememberCorrect = false;
			editBox10.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox10.RoundingIncrement = 0.01;
			editBox10.Separator = ".";
			editBox10.Tag = "UC_StructureDim";
			editBox9.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox9.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox9.CorrectValue = "";
			editBox9.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox9.Epsilon = 0.0;
			editBox9.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox9, "editBox9");
			editBox9.Name = "editBox9";
			editBox9.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox9.RangeMax = 0.0;
			editBox9.RangeMin = 0.0;
			editBox9.RememberCorrect = false;
			editBox9.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox9.RoundingIncrement = 0.01;
			editBox9.Separator = ".";
			editBox9.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(label15, "label15");
			label15.Name = "label15";
			editBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox8.CorrectValue = "";
			editBox8.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox8.Epsilon = 0.0;
			editBox8.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox8, "editBox8");
			editBox8.Name = "editBox8";
			editBox8.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox8.RangeMax = 0.0;
			editBox8.RangeMin = 0.0;
			editBox8.RememberCorrect = false;
			editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox8.RoundingIncrement = 0.01;
			editBox8.Separator = ".";
			editBox8.Tag = "UC_SectionDim";
			panel4.Controls.Add(label25);
			panel4.Controls.Add(label24);
			panel4.Controls.Add(label23);
			panel4.Controls.Add(label26);
			panel4.Controls.Add(label27);
			panel4.Controls.Add(label28);
			panel4.Controls.Add(editBox13);
			panel4.Controls.Add(editBox14);
			panel4.Controls.Add(label30);
			panel4.Controls.Add(editBox15);
			componentResourceManager.ApplyResources(panel4, "panel4");
			panel4.Name = "panel4";
			componentResourceManager.ApplyResources(label25, "label25");
			label25.Name = "label25";
			componentResourceManager.ApplyResources(label24, "label24");
			label24.Name = "label24";
			componentResourceManager.ApplyResources(label23, "label23");
			label23.Name = "label23";
			componentResourceManager.ApplyResources(label26, "label26");
			label26.Name = "label26";
			componentResourceManager.ApplyResources(label27, "label27");
			label27.Name = "label27";
			componentResourceManager.ApplyResources(label28, "label28");
			label28.Name = "label28";
			editBox13.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox13.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox13.CorrectValue = "";
			editBox13.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox13.Epsilon = 0.0;
			editBox13.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox13, "editBox13");
			editBox13.Name = "editBox13";
			editBox13.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox13.RangeMax = 0.0;
			editBox13.RangeMin = 0.0;
			editBox13.RememberCorrect = false;
			editBox13.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox13.RoundingIncrement = 0.01;
			editBox13.Separator = ".";
			editBox13.Tag = "UC_StructureDim";
			editBox14.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox14.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox14.CorrectValue = "";
			editBox14.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox14.Epsilon = 0.0;
			editBox14.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox14, "editBox14");
			editBox14.Name = "editBox14";
			editBox14.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox14.RangeMax = 0.0;
			editBox14.RangeMin = 0.0;
			editBox14.RememberCorrect = false;
			editBox14.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox14.RoundingIncrement = 0.01;
			editBox14.Separator = ".";
			editBox14.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(label30, "label30");
			label30.Name = "label30";
			editBox15.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox15.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox15.CorrectValue = "";
			editBox15.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox15.Epsilon = 0.0;
			editBox15.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox15, "editBox15");
			editBox15.Name = "editBox15";
			editBox15.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox15.RangeMax = 0.0;
			editBox15.RangeMin = 0.0;
			editBox15.RememberCorrect = false;
			editBox15.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox15.RoundingIncrement = 0.01;
			editBox15.Separator = ".";
			editBox15.Tag = "UC_SectionDim";
			panel2.Controls.Add(editBox5);
			panel2.Controls.Add(editBox4);
			panel2.Controls.Add(label13);
			panel2.Controls.Add(label5);
			componentResourceManager.ApplyResources(panel2, "panel2");
			panel2.Name = "panel2";
			editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox5.CorrectValue = "";
			editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox5.Epsilon = 0.0;
			editBox5.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox5, "editBox5");
			editBox5.Name = "editBox5";
			editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox5.RangeMax = 0.0;
			editBox5.RangeMin = 0.0;
			editBox5.RememberCorrect = false;
			editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox5.RoundingIncrement = 0.01;
			editBox5.Separator = ".";
			editBox5.Tag = "UC_StructureDim";
			editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox4.CorrectValue = "";
			editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox4.Epsilon = 0.0;
			editBox4.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox4, "editBox4");
			editBox4.Name = "editBox4";
			editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox4.RangeMax = 0.0;
			editBox4.RangeMin = 0.0;
			editBox4.RememberCorrect = false;
			editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox4.RoundingIncrement = 0.01;
			editBox4.Separator = ".";
			editBox4.Tag = "UC_StructureDim";
			componentResourceManager.ApplyResources(label13, "label13");
			label13.Name = "label13";
			componentResourceManager.ApplyResources(label5, "label5");
			label5.Name = "label5";
			componentResourceManager.ApplyResources(label14, "label14");
			label14.Name = "label14";
			panel1.Controls.Add(editBox3);
			panel1.Controls.Add(editBox2);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(editBox1);
			panel1.Controls.Add(editBox0);
			panel1.Controls.Add(label10);
			panel1.Controls.Add(label7);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(label9);
			panel1.Controls.Add(label8);
			panel1.Controls.Add(label6);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(label3);
			componentResourceManager.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox3.CorrectValue = "";
			editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox3.Epsilon = 0.0;
			editBox3.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox3, "editBox3");
			editBox3.Name = "editBox3";
			editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox3.RangeMax = 0.0;
			editBox3.RangeMin = 0.0;
			editBox3.RememberCorrect = false;
			editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox3.RoundingIncrement = 0.01;
			editBox3.Separator = ".";
			editBox3.Tag = "UC_StructureDim";
			editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox2.CorrectValue = "";
			editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox2.Epsilon = 0.0;
			editBox2.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox2, "editBox2");
			editBox2.Name = "editBox2";
			editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox2.RangeMax = 0.0;
			editBox2.RangeMin = 0.0;
			editBox2.RememberCorrect = false;
			editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox2.RoundingIncrement = 0.01;
			editBox2.Separator = ".";
			editBox2.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox1.CorrectValue = "";
			editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox1.Epsilon = 0.0;
			editBox1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox1, "editBox1");
			editBox1.Name = "editBox1";
			editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox1.RangeMax = 0.0;
			editBox1.RangeMin = 0.0;
			editBox1.RememberCorrect = false;
			editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox1.RoundingIncrement = 0.01;
			editBox1.Separator = ".";
			editBox1.Tag = "UC_SectionDim";
			editBox0.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox0.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox0.CorrectValue = "";
			editBox0.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
			editBox0.Epsilon = 0.0;
			editBox0.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox0, "editBox0");
			editBox0.Name = "editBox0";
			editBox0.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox0.RangeMax = 0.0;
			editBox0.RangeMin = 0.0;
			editBox0.RememberCorrect = false;
			editBox0.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox0.RoundingIncrement = 0.01;
			editBox0.Separator = ".";
			editBox0.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(label10, "label10");
			label10.Name = "label10";
			componentResourceManager.ApplyResources(label7, "label7");
			label7.Name = "label7";
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager.ApplyResources(label9, "label9");
			label9.Name = "label9";
			componentResourceManager.ApplyResources(label8, "label8");
			label8.Name = "label8";
			componentResourceManager.ApplyResources(label6, "label6");
			label6.Name = "label6";
			componentResourceManager.ApplyResources(label4, "label4");
			label4.Name = "label4";
			componentResourceManager.ApplyResources(label3, "label3");
			label3.Name = "label3";
			comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxImage1.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBoxImage1, "comboBoxImage1");
			comboBoxImage1.Name = "comboBoxImage1";
			comboBoxImage1.SelectedIndexChanged += comboBoxImage1_SelectedIndexChanged;
			groupBox3.Controls.Add(checkBox1);
			groupBox3.Controls.Add(editBox7);
			groupBox3.Controls.Add(editBox6);
			groupBox3.Controls.Add(label11);
			groupBox3.Controls.Add(label12);
			componentResourceManager.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			componentResourceManager.ApplyResources(checkBox1, "checkBox1");
			checkBox1.Name = "checkBox1";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox7.CorrectValue = "";
			editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.POSITIVE_INT;
			editBox7.Epsilon = 0.0;
			editBox7.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox7, "editBox7");
			editBox7.Name = "editBox7";
			editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox7.RangeMax = 0.0;
			editBox7.RangeMin = 0.0;
			editBox7.RememberCorrect = false;
			editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox7.RoundingIncrement = 1E-08;
			editBox7.Separator = ".";
			editBox7.Tag = "UC_Number";
			editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBox6.CorrectValue = "";
			editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.POSITIVE_INT;
			editBox6.Epsilon = 0.0;
			editBox6.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox6, "editBox6");
			editBox6.Name = "editBox6";
			editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.KeepValue;
			editBox6.RangeMax = 0.0;
			editBox6.RangeMin = 0.0;
			editBox6.RememberCorrect = false;
			editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Full;
			editBox6.RoundingIncrement = 1E-08;
			editBox6.Separator = ".";
			componentResourceManager.ApplyResources(label11, "label11");
			label11.Name = "label11";
			componentResourceManager.ApplyResources(label12, "label12");
			label12.Name = "label12";
			label12.UseWaitCursor = true;
			groupBox2.Controls.Add(checkBox2);
			componentResourceManager.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			componentResourceManager.ApplyResources(checkBox2, "checkBox2");
			checkBox2.Name = "checkBox2";
			checkBox2.UseVisualStyleBackColor = true;
			checkBox2.CheckedChanged += checkBox2_CheckedChanged;
			imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			componentResourceManager.ApplyResources(imageList1, "imageList1");
			imageList1.TransparentColor = System.Drawing.Color.Transparent;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(groupBox2);
			base.Controls.Add(groupBox3);
			base.Controls.Add(groupBox1);
			base.Controls.Add(pictureBox1);
			base.Name = "UserControl1GeomASD";
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			groupBox1.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
