/*
 * Shows and edits the corner-bar settings of a slab opening held in the extension's data store.
 * SetDialog must run first: it takes the store, registers the three edit boxes as slots 0 to 2 of
 * slabManager, fills unset (-1) values with defaults and copies the store into the controls, while
 * SetData copies the controls back. Choosing a bar group in comboBox1 lists its bars in comboBox2
 * and shows the group diameter in the read-only editBox1, and the image combo picks corner type 0
 * or 1 with its preview. checkBox1 switches these inputs on or off and writes IsSymmetric to the
 * store at once.
 */
using REX.Common;
using REX.Common.Engine.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EditBoxSupport;
using ImageComboBoxes;

namespace REX.DReinfSlabOpening.Resources.Dialogs
{
	public class UserControl4CornerBars : REXExtensionControl
	{
		/// <summary>
		/// Position of the chosen bar group in comboBox1, which is also its index in
		/// slabData.Lists, or -1 when the list is empty. It keeps its value while the combo is
		/// cleared, so re-enabling restores the same group.
		/// </summary>
		private int barIndex ; 
		
		/// <summary>
		/// Written to SpanCode by SetData; ReadImages resets it to 0.
		/// </summary>
		private int spanIndex ; 
		
		/// <summary>
		/// Corner type: 1 selects the second image and preview, any other value the first.
		/// </summary>
		private int cornerTypeIndex ; 
		
		/// <summary>
		/// Reciprocal of 304.788, applied to the default offset and the offset minimum; for example
		/// 200 * unitFactor is about 0.656 and 49 * unitFactor about 0.161.
		/// </summary>
		private double unitFactor = Math.Pow(304.788, -1.0) ; 

		/// <summary>
		/// Data store shared with the extension, loaded by SetDialog or SetSerialType; the other
		/// methods expect it to be set already.
		/// </summary>
		private SlabOpeningExtension.SlabOpeningData slabData ; 
		
		/// <summary>
		/// Slot 0 is editBox1 (group diameter, display only), slot 1 is editBox2 (ExtraLength) and
		/// slot 2 is editBox3 (ExtraOffset).
		/// </summary>
		private EditBoxGroup slabManager ;
		/// <summary>
		/// Owns imageList1, so Dispose releases it together with the control.
		/// </summary>
		private IContainer components ; 
		
		private GroupBox groupBox1 ; 
		
		private NumericUpDown nofBars ;
		
		private Label label5 ; 
		
		private Label label12 ; 
		
		private ImageComboBox comboBoxImage1 ; 
		
		private Label label10 ;
		
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox1 ;
		
		private Label label7 ; 
		
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3 ; 
		
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox2 ; 
		
		private Label label8 ; 
		
		private Label label6 ; 
		
		private Label label2 ;
		
		private Label label4 ;
		
		private Label label1 ; 
		
		private ComboBox comboBox1 ;
		
		private ComboBox comboBox2 ;
		
		private CheckBox checkBox1 ;
		
		private ImageList imageList1 ;
		
		private GroupBox groupBox2 ; 
		
		private PictureBox pictureBox1 ;
		
		private GroupBox groupBox3 ; 
		
		private Label label3 ; 

		public UserControl4CornerBars(REXExtension Ext)
			: base(Ext)
		{
			// Only builds the controls; the data store is read later, in SetDialog.
			InitializeComponent1();
		}

		public void SetLayout()
		{
		}

		public void SetDialog()
		{
			ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
			slabData = extension.GetDataStore();
			// The group and its registrations must exist before ReadImages, because selecting a
			// group there runs comboBox1_SelectedIndexChanged, which writes the diameter into slot
			// 0.
			slabManager = new EditBoxGroup((REXExtension)extension, 3, extension.ThisApplication.Context2.Product.Type);
			slabManager.Register(0, editBox1);
			slabManager.Register(1, editBox2);
			slabManager.Register(2, editBox3);
			// editBox1 only displays the selected group's diameter, and giving it the control's
			// background makes it look like a label.
			editBox1.Enabled = false;
			editBox1.BackColor = BackColor;
			ReadImages();
			// -1 marks a value never set, and each one is replaced with a default: ExtraLength
			// becomes 50 without the unit factor, ExtraOffset becomes 200 * unitFactor.
			if (slabData.ExtraLength == -1.0)
			{
				slabData.ExtraLength = 50.0;
			}
			if (slabData.ExtraOffset == -1.0)
			{
				slabData.ExtraOffset = 200.0 * unitFactor;
			}
			// Only the local index is reset, not PrimaryOption; ReadImages has left the image
			// combo empty, and UpdateControlState below selects item 0 when the group is enabled.
			if (slabData.PrimaryOption == -1)
			{
				cornerTypeIndex = 0;
			}
			if (slabData.GroupBarCount == -1)
			{
				slabData.GroupBarCount = 2;
			}
			// The stored GroupBarCount must lie between 1 and 20, or assigning nofBars.Value below
			// throws.
			nofBars.Minimum = new decimal(1);
			nofBars.Maximum = new decimal(20);
			slabManager.SetMinValue(1, true, 10.0);
			slabManager.SetMinValue(2, true, 49.0 * unitFactor);
			slabManager.SetValue(1, slabData.ExtraLength);
			slabManager.SetValue(2, slabData.ExtraOffset);
			nofBars.Value = slabData.GroupBarCount;
			checkBox1.Checked = slabData.IsSymmetric;
			// UpdateControlState restores or clears the combo selections, so it must run after
			// ReadImages has read the indexes; UpdatePicture then matches the preview to
			// cornerTypeIndex.
			UpdateControlState();
			UpdatePicture();
		}

		public void SetData()
		{
			// UpdateControlState has already written IsSymmetric, and it is written again here.
			slabData.IsSymmetric = checkBox1.Checked;
			slabData.SpanMode = barIndex;
			// The group is saved both by name (ShapeNote) and by position (SpanMode), and
			// ReadImages looks it up by name first, then by position. With checkBox1 off,
			// comboBox1 has no selection, but barIndex still holds the last group.
			slabData.ShapeNote = comboBox1.Text;
			// Slot 0 holds the selected group's diameter, so ShapeOffset receives that diameter.
			slabData.ShapeOffset = slabManager.GetValue(0);
			slabData.SpanCode = spanIndex;
			slabData.ExtraLength = slabManager.GetValue(1);
			slabData.ExtraOffset = slabManager.GetValue(2);
			slabData.PrimaryOption = cornerTypeIndex;
			slabData.GroupBarCount = (int)nofBars.Value;
		}

		private void ReadImages()
		{
			// The images depend on the section shape: rectangular openings get one pair, other
			// shapes the circular pair, and items 0 and 1 of the image combo point at them.
			imageList1.Images.Clear();
			if (slabData.Geometry.SectType == TypeShape.Rect)
			{
				imageList1.Images.Add((Image)Properties.Resources.ComboCorn1);
				imageList1.Images.Add((Image)Properties.Resources.ComboCorn2);
			}
			else
			{
				imageList1.Images.Add((Image)Properties.Resources.ComboCircCorn1);
				imageList1.Images.Add((Image)Properties.Resources.ComboCircCorn2);
			}
			comboBoxImage1.SetImageList(imageList1);
			comboBoxImage1.Items.Clear();
			comboBoxImage1.Items.Add(new ImageComboItem(0));
			comboBoxImage1.Items.Add(new ImageComboItem(1));
			comboBox1.Items.Clear();
			// comboBox1 lists the groups of slabData.Lists in the same order, so a combo index is
			// also a list index for FillSimpleComboBox.
			for (int i = 0; i < slabData.Lists.BarCount(); i++)
			{
				comboBox1.Items.Add(slabData.Lists.GetBar(i).GetName());
			}
			// Example: if the name lookup gives -1, barIndex falls back to SpanMode, and a
			// SpanMode of 5 with three groups is then clamped to 0 below.
			barIndex = slabData.FindItemIndex(slabData.ShapeNote, comboBox1);
			spanIndex = 0;
			barIndex = ((-1 != barIndex) ? barIndex : slabData.SpanMode);
			// spanIndex was set to 0 just above, so SpanCode is not read here.
			spanIndex = ((-1 != spanIndex) ? spanIndex : slabData.SpanCode);
			// Clamps to the first group so that setting SelectedIndex below cannot throw. If the
			// list is empty, this yields -1.
			if (barIndex >= comboBox1.Items.Count || barIndex < 0)
			{
				barIndex = (comboBox1.Items.Count > 0) ? 0 : -1;
			}
			// Setting comboBox1's index fires comboBox1_SelectedIndexChanged, which fills
			// comboBox2; a cornerTypeIndex of -1 leaves the image combo with no selection.
			cornerTypeIndex = slabData.PrimaryOption;
			comboBox1.SelectedIndex = barIndex;
			comboBoxImage1.SelectedIndex = cornerTypeIndex;
			// comboBox2 only lists the bars of the group and this control never enables it.
			comboBox2.Enabled = false;
			comboBox2.BackColor = SystemColors.Window;
		}

		/// <summary>
		/// c1Index is the item to select in c2 and c2Index is the slabManager slot that receives
		/// the diameter; comboBox1_SelectedIndexChanged passes 0 for both.
		/// </summary>
		private void FillSimpleComboBox(ComboBox c1, ComboBox c2, int c1Index, int c2Index)
		{
			int selectedIndex = c1.SelectedIndex;
			c2.Items.Clear();
			// With no group selected, c2 stays empty and the diameter slot keeps its old value.
			if (selectedIndex < 0)
			{
				return;
			}
			// If Lists is empty, the slot is set to 0 and c2 stays empty.
			double num = 0.0;
			if (slabData.Lists.BarCount() > 0)
			{
				BarDiameterGroup group = slabData.Lists.GetBar(selectedIndex);
				num = group.GetDiameter();
				for (int i = 0; i < group.GetItemCount(); i++)
				{
					c2.Items.Add(group.GetItem(i).GetBar().GetName());
				}
			}
			slabManager.SetValue(c2Index, num);
			// An out-of-range item falls back to the first; for example c1Index 3 with two bars
			// selects item 0.
			if (c1Index < 0 || c1Index >= c2.Items.Count)
			{
				c1Index = 0;
			}
			if (c2.Items.Count > 0)
			{
				c2.SelectedIndex = c1Index;
			}
		}

		private void UpdateControlState()
		{
			// IsSymmetric is written straight to the store below, so unchecking takes effect in
			// the store even without SetData.
			bool enabled = checkBox1.Checked;
			comboBox1.Enabled = enabled;
			editBox2.Enabled = enabled;
			editBox3.Enabled = enabled;
			comboBoxImage1.Enabled = enabled;
			nofBars.Enabled = enabled;
			slabData.IsSymmetric = enabled;
			Color color = default(Color);
			Color controlDark = default(Color);
			if (enabled)
			{
				// Enabled: restores the saved selections, which refills comboBox2 through the
				// change handler, then picks its first bar.
				controlDark = SystemColors.ControlText;
				color = SystemColors.Window;
				comboBox1.SelectedIndex = barIndex;
				comboBoxImage1.SelectedIndex = cornerTypeIndex;
				comboBox2.SelectedIndex = (comboBox2.Items.Count > 0) ? 0 : -1;
				// editBox1 stays disabled, so this action sets how it appears; the else branch
				// swaps it for DisplayDefault.
				editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ClearData;
			}
			else
			{
				// Disabled: clears all selections, and the change handlers ignore -1, so barIndex
				// and cornerTypeIndex survive until the next enable.
				controlDark = SystemColors.ControlDark;
				color = BackColor;
				comboBox1.SelectedIndex = -1;
				comboBoxImage1.SelectedIndex = -1;
				comboBox2.SelectedIndex = -1;
				editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisplayDefault;
			}
			// Inputs and labels are colored to match the enabled state; comboBox2 keeps the Window
			// color set in ReadImages.
			comboBox1.BackColor = color;
			comboBoxImage1.BackColor = color;
			nofBars.BackColor = color;
			label1.ForeColor = controlDark;
			label2.ForeColor = controlDark;
			label3.ForeColor = controlDark;
			label4.ForeColor = controlDark;
			label5.ForeColor = controlDark;
			label6.ForeColor = controlDark;
			label7.ForeColor = controlDark;
			label8.ForeColor = controlDark;
			label10.ForeColor = controlDark;
			label12.ForeColor = controlDark;
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Negative indexes come from clearing the combo and are ignored, so barIndex keeps the
			// last group.
			if (comboBox1.SelectedIndex >= 0)
			{
				barIndex = comboBox1.SelectedIndex;
				FillSimpleComboBox(comboBox1, comboBox2, 0, 0);
			}
		}

		private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same guard as for comboBox1: cornerTypeIndex is kept when the combo is cleared.
			if (comboBoxImage1.SelectedIndex >= 0)
			{
				cornerTypeIndex = comboBoxImage1.SelectedIndex;
				UpdatePicture();
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControlState();
		}

		private void UpdatePicture()
		{
			// The preview depends on both corner type and section shape; values -1 and 0 both take
			// the default case.
			switch (cornerTypeIndex)
			{
			case 1:
				if (slabData.Geometry.SectType == TypeShape.Rect)
				{
					pictureBox1.BackgroundImage = (Image)Properties.Resources.BmpRectCorner2;
				}
				else
				{
					pictureBox1.BackgroundImage = (Image)Properties.Resources.BmpCircCorner2;
				}
				break;
			default:
				if (slabData.Geometry.SectType == TypeShape.Rect)
				{
					pictureBox1.BackgroundImage = (Image)Properties.Resources.BmpRectCorner1;
				}
				else
				{
					pictureBox1.BackgroundImage = (Image)Properties.Resources.BmpCircCorner1;
				}
				break;
			}
		}

		public void SetSerialType(int SerialType)
		{
			ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
			// Loads the store itself, so this works before SetDialog; the integer is cast to
			// Anchors.Anchor without a range check.
			slabData = extension.GetDataStore();
			slabData.CurrentAnchor = (Anchors.Anchor)SerialType;
		}

		public void CreateSlabData()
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

		private void InitializeComponent1()
		{
			// Controls are created first, layout is suspended while they are nested and given
			// resources, then resumed at the end.
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UserControl4CornerBars));
			groupBox1 = new GroupBox();
			nofBars = new NumericUpDown();
			label3 = new Label();
			comboBoxImage1 = new ImageComboBox();
			label5 = new Label();
			label12 = new Label();
			editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label2 = new Label();
			label4 = new Label();
			label1 = new Label();
			comboBox2 = new ComboBox();
			comboBox1 = new ComboBox();
			editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label7 = new Label();
			label10 = new Label();
			label8 = new Label();
			label6 = new Label();
			checkBox1 = new CheckBox();
			// Created with components, so it is disposed with the control.
			imageList1 = new ImageList(components);
			groupBox2 = new GroupBox();
			groupBox3 = new GroupBox();
			pictureBox1 = new PictureBox();
			groupBox1.SuspendLayout();
			((ISupportInitialize)nofBars).BeginInit();
			groupBox2.SuspendLayout();
			groupBox3.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			groupBox1.Controls.Add(nofBars);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(comboBoxImage1);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(label12);
			groupBox1.Controls.Add(editBox1);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(comboBox2);
			groupBox1.Controls.Add(comboBox1);
			// Position, size and text come from the resource file under each control's key;
			// nofBars uses the key NofBars.
			componentResourceManager.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(nofBars, "NofBars");
			nofBars.Name = "NofBars";
			componentResourceManager.ApplyResources(label3, "label3");
			label3.Name = "label3";
			comboBoxImage1.DrawMode = DrawMode.OwnerDrawFixed;
			comboBoxImage1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxImage1.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBoxImage1, "comboBoxImage1");
			comboBoxImage1.Name = "comboBoxImage1";
			// Handlers are attached here, so they also run when SetDialog and UpdateControlState
			// set SelectedIndex in code.
			comboBoxImage1.SelectedIndexChanged += comboBoxImage1_SelectedIndexChanged;
			componentResourceManager.ApplyResources(label5, "label5");
			label5.Name = "label5";
			componentResourceManager.ApplyResources(label12, "label12");
			label12.Name = "label12";
			editBox1.ColorBackgroundDisabled = SystemColors.Control;
			editBox1.ColorBackgroundStandard = SystemColors.Window;
			editBox1.CorrectValue = "";
			editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.IntegerType;
			editBox1.Epsilon = 0.0;
			editBox1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox1, "editBox1");
			editBox1.Name = "editBox1";
			editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ClearData;
			// Ranges stay at 0 here; the minimums for editBox2 and editBox3 are set through
			// slabManager in SetDialog.
			editBox1.RangeMax = 0.0;
			editBox1.RangeMin = 0.0;
			editBox1.RememberCorrect = false;
			editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Automatic;
			editBox1.RoundingIncrement = 0.01;
			editBox1.Separator = ",";
			editBox1.Tag = "UC_StructureDim";
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			componentResourceManager.ApplyResources(label4, "label4");
			label4.Name = "label4";
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox2.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBox2, "comboBox2");
			comboBox2.Name = "comboBox2";
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBox1, "comboBox1");
			comboBox1.Name = "comboBox1";
			comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
			editBox3.ColorBackgroundDisabled = SystemColors.Control;
			editBox3.ColorBackgroundStandard = SystemColors.Window;
			editBox3.CorrectValue = "";
			editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.IntegerType;
			editBox3.Epsilon = 0.0;
			editBox3.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox3, "editBox3");
			editBox3.Name = "editBox3";
			editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisplayDefault;
			editBox3.RangeMax = 0.0;
			editBox3.RangeMin = 0.0;
			editBox3.RememberCorrect = false;
			editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Automatic;
			editBox3.RoundingIncrement = 0.01;
			editBox3.Separator = ",";
			editBox3.Tag = "UC_StructureDim";
			editBox2.ColorBackgroundDisabled = SystemColors.Control;
			editBox2.ColorBackgroundStandard = SystemColors.Window;
			editBox2.CorrectValue = "";
			editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.IntegerType;
			editBox2.Epsilon = 0.0;
			editBox2.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox2, "editBox2");
			editBox2.Name = "editBox2";
			editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisplayDefault;
			editBox2.RangeMax = 0.0;
			editBox2.RangeMin = 0.0;
			editBox2.RememberCorrect = false;
			editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Automatic;
			editBox2.RoundingIncrement = 0.01;
			editBox2.Separator = ",";
			editBox2.Tag = "UC_Coeff";
			componentResourceManager.ApplyResources(label7, "label7");
			label7.Name = "label7";
			componentResourceManager.ApplyResources(label10, "label10");
			label10.Name = "label10";
			componentResourceManager.ApplyResources(label8, "label8");
			label8.Name = "label8";
			componentResourceManager.ApplyResources(label6, "label6");
			label6.Name = "label6";
			componentResourceManager.ApplyResources(checkBox1, "checkBox1");
			checkBox1.Name = "checkBox1";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			// The list is left empty here; ReadImages adds the images at run time.
			imageList1.ColorDepth = ColorDepth.Depth8Bit;
			componentResourceManager.ApplyResources(imageList1, "imageList1");
			imageList1.TransparentColor = Color.Transparent;
			groupBox2.Controls.Add(checkBox1);
			componentResourceManager.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			groupBox3.Controls.Add(editBox2);
			groupBox3.Controls.Add(label6);
			groupBox3.Controls.Add(label8);
			groupBox3.Controls.Add(label10);
			groupBox3.Controls.Add(editBox3);
			groupBox3.Controls.Add(label7);
			componentResourceManager.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox3);
			Controls.Add(pictureBox1);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Name = "UserControl4CornerBars";
			// Each SuspendLayout and BeginInit above is matched here in reverse.
			groupBox1.ResumeLayout(performLayout: false);
			groupBox1.PerformLayout();
			((ISupportInitialize)nofBars).EndInit();
			groupBox2.ResumeLayout(performLayout: false);
			groupBox2.PerformLayout();
			groupBox3.ResumeLayout(performLayout: false);
			groupBox3.PerformLayout();
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(performLayout: false);
		}
	}
}
