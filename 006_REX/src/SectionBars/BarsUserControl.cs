/*
 * Edits the bar layout settings of a pile model through a Windows Forms panel. LoadFromModel pulls
 * values from the extension's data store into combo boxes, check boxes, counters and nine edit
 * boxes bound by index to a DimensionMapper, and SaveToModel writes them back. The constructor
 * only loads the preview bitmaps, so LoadFromModel must run before any handler, ValidateValues or
 * SaveToModel touches pileData or the mapper. Check boxes and the layout combo enable panels,
 * redraw a two-part preview and notify the stirrup and results controls held by the extension.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using REX.DReinfPile.Properties;

namespace SectionBars
{
	internal class BarsUserControl : REX.Common.REXExtensionControl
	{
		/// <summary>
		/// Mirrors of the combo selections. The selection handlers update sectionIndex, barIndex
		/// and arrangementIndex only for indices of 0 or more, while the two detail indices change
		/// only in LoadFromModel; SaveToModel stores all five in the data store.
		/// </summary>
		private int arrangementIndex;
		private int sectionIndex;
		private int sectionDetailIndex;
		private int barIndex;
		private int barDetailIndex;
		/// <summary>
		/// Preview halves: DrawPicture picks one upper image from checkBox3 and the layout choice,
		/// and one lower image from checkBox2 and checkBox1.
		/// </summary>
		private Image upperImage1;
		private Image upperImage2;
		private Image upperImage3;
		private Image upperImage4;
		private Image lowerImage1;
		private Image lowerImage2;
		private Image lowerImage3;
		private Image lowerImage4;
		/// <summary>
		/// Both draw positions have X = 0; the lower one sits 180 down, so DrawPicture stacks the
		/// lower image under the upper one.
		/// </summary>
		private Point upperImageOrigin;
		private Point lowerImageOrigin;
		/// <summary>
		/// Data store fetched in LoadFromModel; null until then.
		/// </summary>
		private PileModel.PileData2 pileData;
		/// <summary>
		/// Binds editBox1 to editBox9 to slots 0 to 8; null until LoadFromModel, which is why the
		/// Dimension getters test it.
		/// </summary>
		private DimensionMapping.DimensionMapper dimensionMapper;
		private IContainer components;
		private PictureBox pictureBox1;
		private GroupBox groupBox1;
		private Label label5;
		private CustomControls.ImageComboBox comboBoxImage1;
		private Label label15;
		private Label label13;
		private ComboBox comboBox2;
		private ComboBox comboBox1;
		private ComboBox comboBox4;
		private ComboBox comboBox3;
		private Label label2;
		private Label label6;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3;
		private Label label4;
		private Label label8;
		private Label label1;
		private Label label9;
		private NumericUpDown numericUpDown2;
		private NumericUpDown numericUpDown1;
		private Label label16;
		private Label label11;
		private Label label10;
		private Label label7;
		private Label label27;
		private Label label25;
		private Label label21;
		private Label label19;
		private Label label18;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox7;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox6;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox8;
		private CheckBox checkBox1;
		private Label label33;
		private Label label32;
		private Label label31;
		private Label label30;
		private Label label29;
		private Label label28;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox9;
		private Panel panel2;
		private Panel panel1;
		private Panel panel3;
		private Panel panel5;
		private Panel panel4;
		private Panel panel6;
		private CheckBox checkBox2;
		private ImageList imageList1;
		private GroupBox groupBox2;
		private CheckBox checkBox3;
		private Panel panel7;
		private Label label12;
		private Label label20;
		private Label label24;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox5;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox4;
		private Label label17;
		private Label label22;
		private Label label23;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox1;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox2;

		public BarsUserControl(REX.Common.REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			lowerImage1 = REX.DReinfPile.Properties.Resources.CircDown1Bitmap();
			lowerImage2 = REX.DReinfPile.Properties.Resources.CircDown2Bitmap();
			lowerImage3 = REX.DReinfPile.Properties.Resources.CircDown3Bitmap();
			lowerImage4 = REX.DReinfPile.Properties.Resources.CircDown4Bitmap();
			upperImage1 = REX.DReinfPile.Properties.Resources.CircUp1Bitmap();
			upperImage2 = REX.DReinfPile.Properties.Resources.CircUp2Bitmap();
			upperImage3 = REX.DReinfPile.Properties.Resources.CircUp3Bitmap();
			upperImage4 = REX.DReinfPile.Properties.Resources.CircUp4Bitmap();
			upperImageOrigin = default(Point);
			lowerImageOrigin = default(Point);
			upperImageOrigin.X = 0;
			upperImageOrigin.Y = 0;
			lowerImageOrigin.X = 0;
			lowerImageOrigin.Y = 180;
		}

		public void RegisterControl()
		{
			ControlRegistration.ControlRegistry.Register((HostExtensions.MainExtension)base.ThisExtension, this);
		}

		/// <summary>
		/// Order matters here. The mapper and its bounds come first because setting SelectedIndex
		/// below can raise the combo handlers, which call UpdateCountAndTotal and read and write
		/// mapper slots. FillLists must run before the index checks so that the item counts are
		/// those of the new lists.
		/// </summary>
		public void LoadFromModel()
		{
			HostExtensions.MainExtension extension = (HostExtensions.MainExtension)base.ThisExtension;
			pileData = extension.GetDataStore();
			dimensionMapper = new DimensionMapping.DimensionMapper(extension, 9, extension.ThisApplication.Context2.Product.Type);
			dimensionMapper.AddControl(0, editBox1);
			dimensionMapper.AddControl(1, editBox2);
			dimensionMapper.AddControl(2, editBox3);
			dimensionMapper.AddControl(3, editBox4);
			dimensionMapper.AddControl(4, editBox5);
			dimensionMapper.AddControl(5, editBox6);
			dimensionMapper.AddControl(6, editBox7);
			dimensionMapper.AddControl(7, editBox8);
			dimensionMapper.AddControl(8, editBox9);
			// Slot 2 may range from MinBarSize to SectL − 2·MinBarSize and slot 7 up to SectL −
			// MinBarSize; slots 5, 6 and 8 get only a minimum. With SectL 40 and MinBarSize 1.2,
			// slot 2 tops out at 37.6 and slot 7 at 38.8.
			dimensionMapper.SetMinValue(2, true, pileData.MinBarSize);
			dimensionMapper.SetMaxValue(2, true, pileData.Geometry.SectL - (2.0 * pileData.MinBarSize));
			dimensionMapper.SetMinValue(5, true, pileData.MinBarSize);
			dimensionMapper.SetMinValue(6, true, pileData.MinBarSize);
			dimensionMapper.SetMinValue(7, true, pileData.MinBarSize);
			dimensionMapper.SetMaxValue(7, true, pileData.Geometry.SectL - pileData.MinBarSize);
			dimensionMapper.SetMinValue(8, true, pileData.MinBarSize);
			FillLists();
			SetupBarCounts();
			// Saved texts are looked up in the freshly filled lists first. A result of -1 falls
			// back to the stored integer index, and any index still outside its list is reset to 0
			// below.
			sectionIndex = pileData.FindItemIndex(pileData.BarGrade, comboBox1);
			sectionDetailIndex = pileData.FindItemIndex(pileData.ConcreteGrade, comboBox2);
			barIndex = pileData.FindItemIndex(pileData.SteelGrade, comboBox3);
			barDetailIndex = pileData.FindItemIndex(pileData.FinishType, comboBox4);
			arrangementIndex = pileData.LayoutType;
			sectionIndex = ((-1 != sectionIndex) ? sectionIndex : pileData.HookType);
			sectionDetailIndex = ((-1 != sectionDetailIndex) ? sectionDetailIndex : pileData.StirrupCount);
			barIndex = ((-1 != barIndex) ? barIndex : pileData.PileCount);
			barDetailIndex = ((-1 != barDetailIndex) ? barDetailIndex : pileData.RowCount);
			if (sectionIndex >= comboBox1.Items.Count || sectionIndex < 0)
			{
				sectionIndex = 0;
			}
			if (sectionDetailIndex >= comboBox2.Items.Count || sectionDetailIndex < 0)
			{
				sectionDetailIndex = 0;
			}
			if (barIndex >= comboBox3.Items.Count || barIndex < 0)
			{
				barIndex = 0;
			}
			if (barDetailIndex >= comboBox4.Items.Count || barDetailIndex < 0)
			{
				barDetailIndex = 0;
			}
			if (arrangementIndex >= comboBoxImage1.Items.Count || arrangementIndex < 0)
			{
				arrangementIndex = 0;
			}
			// These assignments can raise the selection handlers, which fill the detail lists from
			// the chosen entries. comboBoxImage1 is set last, and its handler calls
			// UpdateBarPanel, which sets comboBox3 to -1 for layout 0 while barIndex keeps its
			// value.
			comboBox1.SelectedIndex = sectionIndex;
			comboBox2.SelectedIndex = sectionDetailIndex;
			comboBox3.SelectedIndex = barIndex;
			comboBox4.SelectedIndex = barDetailIndex;
			comboBoxImage1.SelectedIndex = arrangementIndex;
			// Slot 4 starts as HookLength times the unit value of the selected section entry, the
			// same product UpdateCountAndTotal keeps in sync later; HookLength 6 with a unit of
			// 0.25 gives 1.5.
			double num = pileData.CollectionData.GetDataEntry(SelectedSectionIndex()).GetUnitValue();
			double num2 = pileData.HookLength;
			dimensionMapper.SetValue(3, num2);
			dimensionMapper.SetValue(4, num2 * num);
			dimensionMapper.SetValue(5, pileData.MinCover);
			dimensionMapper.SetValue(6, pileData.MaxSpacing);
			checkBox1.Checked = pileData.UseLapSplices;
			checkBox2.Checked = pileData.IsSymmetric;
			checkBox3.Checked = pileData.HasTies;
			RefreshPicture();
			// The handlers are subscribed only now, so the SetValue calls above run without them.
			// The mapper's ValueValidated event runs OnValueChanged, and its ValueChanged event
			// runs OnValueValidated.
			dimensionMapper.ValueValidated += OnValueChanged;
			dimensionMapper.ValueChanged += OnValueValidated;
		}

		/// <summary>
		/// Writes every control back into the data store. Slots map as 2 to StartOffset, 3 to
		/// HookLength, 4 to EndOffset, 5 to MinCover, 6 to MaxSpacing, 7 to LapLength and 8 to
		/// DevelopmentLength. numericUpDown1 feeds both HorizontalBars and CornerBars. Requires
		/// LoadFromModel to have set pileData and the mapper.
		/// </summary>
		public void SaveToModel()
		{
			pileData.LayoutType = arrangementIndex;
			pileData.HookType = sectionIndex;
			pileData.StirrupCount = sectionDetailIndex;
			pileData.PileCount = barIndex;
			pileData.RowCount = barDetailIndex;
			pileData.BarGrade = comboBox1.Text;
			pileData.ConcreteGrade = comboBox2.Text;
			pileData.SteelGrade = comboBox3.Text;
			pileData.FinishType = comboBox4.Text;
			pileData.StartOffset = dimensionMapper.GetValue(2);
			pileData.HookLength = dimensionMapper.GetValue(3);
			pileData.HasTies = checkBox3.Checked;
			pileData.EndOffset = dimensionMapper.GetValue(4);
			pileData.IsSymmetric = checkBox2.Checked;
			pileData.MinCover = dimensionMapper.GetValue(5);
			pileData.MaxSpacing = dimensionMapper.GetValue(6);
			pileData.UseLapSplices = checkBox1.Checked;
			pileData.LapLength = dimensionMapper.GetValue(7);
			pileData.DevelopmentLength = dimensionMapper.GetValue(8);
			pileData.HorizontalBars = (int)numericUpDown1.Value;
			pileData.VerticalBars = (int)numericUpDown2.Value;
			pileData.CornerBars = (int)numericUpDown1.Value;
			RefreshPicture();
		}

		/// <summary>
		/// Limits come from the section length SectL and the stirrup control's section dimension d:
		/// slots 2 and 8 may reach SectL − 2d and slot 7 SectL − d, each raised to MinBarSize if
		/// smaller. With SectL 50, d 2 and MinBarSize 1, the limits are 46, 48 and 46.
		/// </summary>
		public void ValidateValues()
		{
			StirrupPlugin.StirrupControl stirrupControl = ((HostExtensions.MainExtension)base.ThisExtension).GetStirrupControl();
			double num = pileData.Geometry.SectL - 2.0 * stirrupControl.GetSectionDimension();
			double num2 = pileData.Geometry.SectL - stirrupControl.GetSectionDimension();
			double num3 = pileData.Geometry.SectL - 2.0 * stirrupControl.GetSectionDimension();
			// The smaller of MaxSpacing and MinCover, less 2d; if that falls below MinBarSize it
			// becomes twice MinBarSize. It serves only as a default for MaxSpacing, not as a
			// bound.
			double num4 = (pileData.MaxSpacing < pileData.MinCover) ? pileData.MaxSpacing : pileData.MinCover;
			num4 -= 2.0 * stirrupControl.GetSectionDimension();
			if (num < pileData.MinBarSize)
			{
				num = pileData.MinBarSize;
			}
			if (num2 < pileData.MinBarSize)
			{
				num2 = pileData.MinBarSize;
			}
			if (num3 < pileData.MinBarSize)
			{
				num3 = pileData.MinBarSize;
			}
			if (num4 < pileData.MinBarSize)
			{
				num4 = pileData.MinBarSize * 2.0;
			}
			// Out-of-range stored values get defaults rather than clamps. In the example, a
			// StartOffset above 46 becomes 13.8 (0.3 × 46) and a LapLength outside [1, 48] becomes
			// 24. MaxSpacing is tested against the slot 2 limit but reset from num4.
			if (pileData.StartOffset < pileData.MinBarSize || pileData.StartOffset > num)
			{
				pileData.StartOffset = num * 0.3;
			}
			if (pileData.MaxSpacing < pileData.MinBarSize || pileData.MaxSpacing > num)
			{
				pileData.MaxSpacing = num4 * 0.3;
			}
			if (pileData.LapLength < pileData.MinBarSize || pileData.LapLength > num2)
			{
				pileData.LapLength = num2 * 0.5;
			}
			// Development length and end offset get only a lower check, and take BearingLength and
			// AnchorLength instead.
			if (pileData.DevelopmentLength < pileData.MinBarSize)
			{
				pileData.DevelopmentLength = pileData.BearingLength;
			}
			if (pileData.EndOffset < pileData.MinBarSize)
			{
				pileData.EndOffset = pileData.AnchorLength;
			}
			// From here on the edit boxes change, and they are separate from pileData: values
			// above the limits are capped, and values under MinBarSize take the data-store value
			// corrected above.
			if (dimensionMapper.GetValue(2) > num)
			{
				dimensionMapper.SetValue(2, num);
			}
			if (dimensionMapper.GetValue(7) > num2)
			{
				dimensionMapper.SetValue(7, num2);
			}
			if (dimensionMapper.GetValue(8) > num3)
			{
				dimensionMapper.SetValue(8, num3);
			}
			if (dimensionMapper.GetValue(2) < pileData.MinBarSize)
			{
				dimensionMapper.SetValue(2, pileData.StartOffset);
			}
			if (dimensionMapper.GetValue(7) < pileData.MinBarSize)
			{
				dimensionMapper.SetValue(7, pileData.LapLength);
			}
			if (dimensionMapper.GetValue(8) < pileData.MinBarSize)
			{
				dimensionMapper.SetValue(8, pileData.DevelopmentLength);
			}
		}

		/// <summary>
		/// Negative selections read as 0, so GetDataEntry is never passed a negative index from
		/// here.
		/// </summary>
		public int SelectedSectionIndex()
		{
			return (sectionIndex < 0) ? 0 : sectionIndex;
		}

		public string SelectedSectionDetailText()
		{
			return comboBox2.Text;
		}

		public int SelectedBarIndex()
		{
			return (barIndex < 0) ? 0 : barIndex;
		}

		public string SelectedBarDetailText()
		{
			return comboBox4.Text;
		}

		/// <summary>
		/// Each slot getter returns 0.0 until LoadFromModel has built the mapper.
		/// </summary>
		public double Dimension2()
		{
			if (dimensionMapper != null)
			{
				return dimensionMapper.GetValue(2);
			}
			return 0.0;
		}

		public bool IsSideChecked()
		{
			return checkBox3.Checked;
		}

		public double Dimension4()
		{
			if (dimensionMapper != null)
			{
				return dimensionMapper.GetValue(4);
			}
			return 0.0;
		}

		public bool IsMainChecked()
		{
			return checkBox2.Checked;
		}

		public double Dimension5()
		{
			if (dimensionMapper != null)
			{
				return dimensionMapper.GetValue(5);
			}
			return 0.0;
		}

		public double Dimension6()
		{
			if (dimensionMapper != null)
			{
				return dimensionMapper.GetValue(6);
			}
			return 0.0;
		}

		public bool IsTopChecked()
		{
			return checkBox1.Checked;
		}

		public double Dimension7()
		{
			if (dimensionMapper != null)
			{
				return dimensionMapper.GetValue(7);
			}
			return 0.0;
		}

		public double Dimension8()
		{
			if (dimensionMapper != null)
			{
				return dimensionMapper.GetValue(8);
			}
			return 0.0;
		}

		/// <summary>
		/// Rectangles need at least 2 horizontal bars and 1 vertical bar. Other shapes need at
		/// least 4, and a stored count under 4 is replaced by 6, not 4. Minimum is set before Value
		/// because NumericUpDown throws ArgumentOutOfRangeException for a value below its Minimum.
		/// </summary>
		private void SetupBarCounts()
		{
			if (pileData.Geometry.SectType == REX.DReinfPile.TypeShape.Rectangle)
			{
				if (pileData.HorizontalBars < 2)
				{
					pileData.HorizontalBars = 2;
				}
				if (pileData.VerticalBars < 1)
				{
					pileData.VerticalBars = 1;
				}
				numericUpDown1.Minimum = new decimal(2);
				numericUpDown2.Minimum = new decimal(1);
				numericUpDown1.Value = new decimal(pileData.HorizontalBars);
				numericUpDown2.Value = new decimal(pileData.VerticalBars);
			}
			else
			{
				if (pileData.CornerBars < 4)
				{
					pileData.CornerBars = 6;
				}
				numericUpDown1.Minimum = new decimal(4);
				numericUpDown1.Value = new decimal(pileData.CornerBars);
				// Non-rectangular sections use only numericUpDown1. panel2, which holds the second
				// counter, is hidden, and the results control gets the count as its ratio limit,
				// as numericUpDown1_ValueChanged does on later edits.
				label8.Text = "r";
				panel2.Visible = false;
				SectionAddBar.AddBarControl addBarControl = ((HostExtensions.MainExtension)base.ThisExtension).GetResultsControl();
				addBarControl.LimitRatioMaximum(pileData.CornerBars);
			}
		}

		/// <summary>
		/// The three image items refer by index 0 to 2 into imageList1, so the images must be added
		/// in that order. comboBox1 and comboBox3 receive the same names, one per collection entry.
		/// The detail combos stay empty and disabled, with a window background, until a parent
		/// selection fills them.
		/// </summary>
		private void FillLists()
		{
			imageList1.Images.Clear();
			imageList1.Images.Add(REX.DReinfPile.Properties.Resources.ComboBarCirc1Bitmap());
			imageList1.Images.Add(REX.DReinfPile.Properties.Resources.ComboBarCirc2Bitmap());
			imageList1.Images.Add(REX.DReinfPile.Properties.Resources.ComboBarCirc3Bitmap());
			comboBoxImage1.Items.Clear();
			comboBoxImage1.SetImageList(imageList1);
			comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
			comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
			comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(2));
			comboBox1.Items.Clear();
			comboBox2.Items.Clear();
			comboBox3.Items.Clear();
			comboBox4.Items.Clear();
			comboBox2.Enabled = false;
			comboBox4.Enabled = false;
			comboBox2.BackColor = SystemColors.Window;
			comboBox4.BackColor = SystemColors.Window;
			for (int i = 0; i < pileData.CollectionData.DataEntryCount(); i++)
			{
				comboBox1.Items.Add(pileData.CollectionData.GetDataEntry(i).GetName());
				comboBox3.Items.Add(pileData.CollectionData.GetDataEntry(i).GetName());
			}
		}

		/// <summary>
		/// Rebuilds target from the items of the entry selected in source. With no selection,
		/// target is left empty. Otherwise an out-of-range index falls back to 0, so index 1 on a
		/// one-item entry selects item 0, and nothing is selected if the entry has no items.
		/// </summary>
		private void FillDetailList(ComboBox source, ComboBox target, int index)
		{
			int selectedIndex = source.SelectedIndex;
			target.Items.Clear();
			if (selectedIndex >= 0)
			{
				if (pileData.CollectionData.DataEntryCount() > 0)
				{
					DataEntries.DataEntry entry = pileData.CollectionData.GetDataEntry(selectedIndex);
					entry.GetUnitValue();
					for (int i = 0; i < entry.GetItemCount(); i++)
					{
						target.Items.Add(entry.GetItem(i).GetDefinition().GetName());
					}
				}
				if (index < 0 || index >= target.Items.Count)
				{
					index = 0;
				}
				if (target.Items.Count > 0)
				{
					target.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Layout 0 disables panel1 and clears comboBox3's selection. Because
		/// comboBox3_SelectedIndexChanged ignores -1, barIndex survives and is restored when
		/// another layout is picked.
		/// </summary>
		private void UpdateBarPanel()
		{
			bool flag = arrangementIndex != 0;
			SetControlsEnabled(panel1.Controls, flag);
			if (flag)
			{
				comboBox3.SelectedIndex = barIndex;
			}
			else
			{
				comboBox3.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Only the child controls are shown; panel2 itself stays hidden for non-rectangular
		/// sections after SetupBarCounts. The children are disabled when SectType is not 0 and the
		/// layout is not 0.
		/// </summary>
		private void UpdateCountPanel()
		{
			SetControlsVisible(panel2.Controls, true);
			if (pileData.Geometry.SectType != 0 && arrangementIndex != 0)
			{
				SetControlsEnabled(panel2.Controls, false);
			}
		}

		/// <summary>
		/// Walks the controls recursively. Every EditBox reached must have a non-null Tag, since
		/// Tag.ToString() is called; boxes tagged UC_SectionDiam keep their Enabled state. Combo
		/// boxes with a Tag, such as the detail combos tagged N, only change colour, so they stay
		/// disabled as FillLists left them.
		/// </summary>
		private void SetControlsEnabled(Control.ControlCollection controls, bool b)
		{
			foreach (Control item in controls)
			{
				NumericUpDown numericUpDown = item as NumericUpDown;
				if (numericUpDown != null)
				{
					numericUpDown.Enabled = b;
					if (b)
					{
						numericUpDown.ForeColor = SystemColors.ControlText;
					}
					else
					{
						numericUpDown.ForeColor = SystemColors.ControlDark;
					}
				}
				Autodesk.REX.Controls.CREXEditbox.EditBox editBox = item as Autodesk.REX.Controls.CREXEditbox.EditBox;
				if (editBox != null)
				{
					editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
					if (editBox.Tag.ToString() != "UC_SectionDiam")
					{
						editBox.Enabled = b;
					}
					else if (b)
					{
						editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Default;
					}
				}
				Label label = item as Label;
				if (label != null)
				{
					if (b)
					{
						label.ForeColor = SystemColors.ControlText;
					}
					else
					{
						label.ForeColor = SystemColors.ControlDark;
					}
				}
				ComboBox comboBox = item as ComboBox;
				if (comboBox != null)
				{
					if (comboBox.Tag != null)
					{
						if (b)
						{
							comboBox.BackColor = SystemColors.Window;
						}
						else
						{
							comboBox.BackColor = SystemColors.Control;
						}
					}
					else if (b)
					{
						comboBox.Enabled = b;
						comboBox.BackColor = SystemColors.Window;
					}
					else
					{
						comboBox.Enabled = b;
						comboBox.BackColor = SystemColors.Control;
					}
				}
				if (item.Controls.Count > 0)
				{
					SetControlsEnabled(item.Controls, b);
				}
			}
		}

		/// <summary>
		/// Same recursive walk as SetControlsEnabled, but only the Visible flag of the four control
		/// types changes; the containers themselves keep their visibility.
		/// </summary>
		private void SetControlsVisible(Control.ControlCollection controls, bool b)
		{
			foreach (Control item in controls)
			{
				NumericUpDown numericUpDown = item as NumericUpDown;
				if (numericUpDown != null)
				{
					numericUpDown.Visible = b;
				}
				Autodesk.REX.Controls.CREXEditbox.EditBox editBox = item as Autodesk.REX.Controls.CREXEditbox.EditBox;
				if (editBox != null)
				{
					editBox.Visible = b;
				}
				Label label = item as Label;
				if (label != null)
				{
					label.Visible = b;
				}
				ComboBox comboBox = item as ComboBox;
				if (comboBox != null)
				{
					comboBox.Visible = b;
				}
				if (item.Controls.Count > 0)
				{
					SetControlsVisible(item.Controls, b);
				}
			}
		}

		private void RefreshPicture()
		{
			pictureBox1.Image = DrawPicture();
		}

		/// <summary>
		/// Composes the preview on a bitmap the size of pictureBox1. Upper half: with checkBox3 on,
		/// image 2 for layout 0 and image 4 otherwise; with it off, image 1 or 3. Lower half:
		/// checkBox2 and checkBox1 both on gives 4, only checkBox2 gives 2, only checkBox1 gives 3,
		/// and neither gives 1.
		/// </summary>
		private Bitmap DrawPicture()
		{
			int selectedIndex = comboBoxImage1.SelectedIndex;
			Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			if (checkBox3.Checked)
			{
				if (selectedIndex == 0)
				{
					graphics.DrawImage(upperImage2, upperImageOrigin);
				}
				else
				{
					graphics.DrawImage(upperImage4, upperImageOrigin);
				}
			}
			else if (selectedIndex == 0)
			{
				graphics.DrawImage(upperImage1, upperImageOrigin);
			}
			else
			{
				graphics.DrawImage(upperImage3, upperImageOrigin);
			}
			if (checkBox2.Checked)
			{
				if (checkBox1.Checked)
				{
					graphics.DrawImage(lowerImage4, lowerImageOrigin);
				}
				else
				{
					graphics.DrawImage(lowerImage2, lowerImageOrigin);
				}
			}
			else if (checkBox1.Checked)
			{
				graphics.DrawImage(lowerImage3, lowerImageOrigin);
			}
			else
			{
				graphics.DrawImage(lowerImage1, lowerImageOrigin);
			}
			graphics.Dispose();
			return bitmap;
		}

		/// <summary>
		/// Keeps slots 3 and 4 linked by the unit value u of the selected section entry. A change
		/// in slot 3 sets slot 4 to slot 3 × u, so 7 × 0.5 = 3.5. A change in slot 4 sets slot 3 to
		/// the ceiling of slot 4 / u, so 3.2 with u 0.5 gives 7. If u is 0, slot 3 is set to 0. The
		/// string argument is not used.
		/// </summary>
		private void UpdateCountAndTotal(int index, string str)
		{
			double num = pileData.CollectionData.GetDataEntry(SelectedSectionIndex()).GetUnitValue();
			switch (index)
			{
			case 3:
				num *= dimensionMapper.GetValue(index);
				dimensionMapper.SetValue(4, num);
				break;
			case 4:
				if (num != 0.0)
				{
					num = (int)Math.Ceiling(dimensionMapper.GetValue(index) / num);
				}
				dimensionMapper.SetValue(3, num);
				break;
			}
		}

		/// <summary>
		/// After slot 7 changes, slot 8 may not exceed it: with slot 7 at 30 and slot 8 at 40, slot
		/// 8 drops to 30. In both branches, slot 8's maximum follows slot 7.
		/// </summary>
		private void OnValueValidated(object sender, int index, string str)
		{
			if (index == 7)
			{
				double num = dimensionMapper.GetValue(7);
				double num2 = dimensionMapper.GetValue(8);
				if (num < num2)
				{
					dimensionMapper.SetValue(8, num);
					dimensionMapper.SetMaxValue(8, true, num);
				}
				else
				{
					dimensionMapper.SetMaxValue(8, true, num);
				}
			}
		}

		/// <summary>
		/// Applies the same linking of slots 3 and 4 as UpdateCountAndTotal, run from a mapper
		/// event.
		/// </summary>
		private void OnValueChanged(object sender, int index)
		{
			double num = pileData.CollectionData.GetDataEntry(SelectedSectionIndex()).GetUnitValue();
			switch (index)
			{
			case 3:
				num *= dimensionMapper.GetValue(index);
				dimensionMapper.SetValue(4, num);
				break;
			case 4:
				if (num != 0.0)
				{
					num = (int)Math.Ceiling(dimensionMapper.GetValue(index) / num);
				}
				dimensionMapper.SetValue(3, num);
				break;
			}
		}

		/// <summary>
		/// A new section entry changes both the detail list and the unit value, so slot 4 is
		/// recomputed from slot 3.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox1.SelectedIndex >= 0)
			{
				sectionIndex = comboBox1.SelectedIndex;
			}
			FillDetailList(comboBox1, comboBox2, 0);
			UpdateCountAndTotal(3, "");
		}

		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox3.SelectedIndex >= 0)
			{
				barIndex = comboBox3.SelectedIndex;
			}
			// The detail list prefers item 1 and falls back to item 0 when the entry has fewer
			// items.
			FillDetailList(comboBox3, comboBox4, 1);
		}

		private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The redraw can run before arrangementIndex is updated because DrawPicture reads
			// comboBoxImage1 itself.
			RefreshPicture();
			if (comboBoxImage1.SelectedIndex >= 0)
			{
				arrangementIndex = comboBoxImage1.SelectedIndex;
			}
			UpdateBarPanel();
			UpdateCountPanel();
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			RefreshPicture();
			SetControlsEnabled(panel7.Controls, checkBox3.Checked);
			UpdateStirrupOptions();
		}

		/// <summary>
		/// The stirrup control is enabled when checkBox3 or checkBox2 is on; the second argument is
		/// true only when pileData.Section is 0.
		/// </summary>
		private void UpdateStirrupOptions()
		{
			bool flag = false;
			if (pileData.Section == 0)
			{
				flag = true;
			}
			bool hasSide = checkBox3.Checked;
			bool hasMain = checkBox2.Checked;
			StirrupPlugin.StirrupControl stirrupControl = ((HostExtensions.MainExtension)base.ThisExtension).GetStirrupControl();
			if (hasSide || hasMain)
			{
				stirrupControl.SetEnabled(true, flag);
			}
			else
			{
				stirrupControl.SetEnabled(false, flag);
			}
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			RefreshPicture();
			SetControlsEnabled(panel6.Controls, checkBox2.Checked);
			UpdateStirrupOptions();
		}

		/// <summary>
		/// Unlike the other two check boxes, this one does not change the stirrup control.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			RefreshPicture();
			SetControlsEnabled(panel3.Controls, checkBox1.Checked);
		}

		/// <summary>
		/// On each change, the counter value is passed to the results control as its ratio limit,
		/// including changes made by SetupBarCounts.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			int num = (int)numericUpDown1.Value;
			SectionAddBar.AddBarControl addBarControl = ((HostExtensions.MainExtension)base.ThisExtension).GetResultsControl();
			addBarControl.LimitRatioMaximum(num);
		}

		private void editBox8_Validated(object sender, EventArgs e)
		{
		}

		private void UserControlBars_Load(object sender, EventArgs e)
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

		/// <summary>
		/// Designer layout. checkBox1, checkBox2 and checkBox3 start checked, comboBox2 and
		/// comboBox4 get the Tag N, and each edit box gets a Tag that SetControlsEnabled reads.
		/// Positions and texts come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BarsUserControl));
			groupBox1 = new GroupBox();
			panel5 = new Panel();
			numericUpDown1 = new NumericUpDown();
			label9 = new Label();
			label8 = new Label();
			label1 = new Label();
			panel4 = new Panel();
			label15 = new Label();
			label13 = new Label();
			comboBox2 = new ComboBox();
			comboBox1 = new ComboBox();
			panel1 = new Panel();
			label6 = new Label();
			editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label4 = new Label();
			comboBox4 = new ComboBox();
			comboBox3 = new ComboBox();
			label2 = new Label();
			label16 = new Label();
			label5 = new Label();
			comboBoxImage1 = new CustomControls.ImageComboBox();
			panel2 = new Panel();
			numericUpDown2 = new NumericUpDown();
			label11 = new Label();
			label10 = new Label();
			label7 = new Label();
			label27 = new Label();
			label25 = new Label();
			label21 = new Label();
			label19 = new Label();
			label18 = new Label();
			editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			panel3 = new Panel();
			label33 = new Label();
			label32 = new Label();
			label31 = new Label();
			label30 = new Label();
			label29 = new Label();
			label28 = new Label();
			editBox9 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox8 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			checkBox1 = new CheckBox();
			panel6 = new Panel();
			label23 = new Label();
			checkBox2 = new CheckBox();
			imageList1 = new ImageList(components);
			groupBox2 = new GroupBox();
			checkBox3 = new CheckBox();
			panel7 = new Panel();
			label22 = new Label();
			label17 = new Label();
			label12 = new Label();
			label20 = new Label();
			label24 = new Label();
			editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			pictureBox1 = new PictureBox();
			groupBox1.SuspendLayout();
			panel5.SuspendLayout();
			numericUpDown1.BeginInit();
			panel4.SuspendLayout();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			numericUpDown2.BeginInit();
			panel3.SuspendLayout();
			panel6.SuspendLayout();
			groupBox2.SuspendLayout();
			panel7.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			groupBox1.Controls.Add(panel5);
			groupBox1.Controls.Add(panel4);
			groupBox1.Controls.Add(panel1);
			groupBox1.Controls.Add(label16);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(comboBoxImage1);
			componentResourceManager.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			panel5.Controls.Add(numericUpDown1);
			panel5.Controls.Add(label9);
			panel5.Controls.Add(label8);
			panel5.Controls.Add(label1);
			componentResourceManager.ApplyResources(panel5, "panel5");
			panel5.Name = "panel5";
			componentResourceManager.ApplyResources(numericUpDown1, "numericUpDown1");
			numericUpDown1.Name = "numericUpDown1";
			numericUpDown1.ValueChanged += numericUpDown1_ValueChanged;
			componentResourceManager.ApplyResources(label9, "label9");
			label9.Name = "label9";
			componentResourceManager.ApplyResources(label8, "label8");
			label8.Name = "label8";
			componentResourceManager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			panel4.Controls.Add(label15);
			panel4.Controls.Add(label13);
			panel4.Controls.Add(comboBox2);
			panel4.Controls.Add(comboBox1);
			componentResourceManager.ApplyResources(panel4, "panel4");
			panel4.Name = "panel4";
			componentResourceManager.ApplyResources(label15, "label15");
			label15.Name = "label15";
			componentResourceManager.ApplyResources(label13, "label13");
			label13.Name = "label13";
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox2.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBox2, "comboBox2");
			comboBox2.Name = "comboBox2";
			comboBox2.Tag = "N";
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBox1, "comboBox1");
			comboBox1.Name = "comboBox1";
			comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
			panel1.Controls.Add(label6);
			panel1.Controls.Add(editBox3);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(comboBox4);
			panel1.Controls.Add(comboBox3);
			panel1.Controls.Add(label2);
			componentResourceManager.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			componentResourceManager.ApplyResources(label6, "label6");
			label6.Name = "label6";
			editBox3.ColorBackgroundDisabled = SystemColors.Control;
			editBox3.ColorBackgroundStandard = SystemColors.Window;
			editBox3.CorrectValue = "";
			editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			componentResourceManager.ApplyResources(editBox3, "editBox3");
			editBox3.Epsilon = 0.0;
			editBox3.InvalidCharacters = "";
			editBox3.Name = "editBox3";
			editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Default;
			editBox3.RangeMax = 0.0;
			editBox3.RangeMin = 0.0;
			editBox3.RememberCorrect = false;
			editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox3.RoundingIncrement = 0.01;
			editBox3.Separator = ".";
			editBox3.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(label4, "label4");
			label4.Name = "label4";
			comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox4.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBox4, "comboBox4");
			comboBox4.Name = "comboBox4";
			comboBox4.Tag = "N";
			comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox3.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBox3, "comboBox3");
			comboBox3.Name = "comboBox3";
			comboBox3.SelectedIndexChanged += comboBox3_SelectedIndexChanged;
			componentResourceManager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			componentResourceManager.ApplyResources(label16, "label16");
			label16.Name = "label16";
			componentResourceManager.ApplyResources(label5, "label5");
			label5.Name = "label5";
			comboBoxImage1.DrawMode = DrawMode.OwnerDrawFixed;
			comboBoxImage1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxImage1.FormattingEnabled = true;
			componentResourceManager.ApplyResources(comboBoxImage1, "comboBoxImage1");
			comboBoxImage1.Name = "comboBoxImage1";
			comboBoxImage1.SelectedIndexChanged += comboBoxImage1_SelectedIndexChanged;
			panel2.Controls.Add(numericUpDown2);
			panel2.Controls.Add(label11);
			panel2.Controls.Add(label10);
			panel2.Controls.Add(label7);
			componentResourceManager.ApplyResources(panel2, "panel2");
			panel2.Name = "panel2";
			componentResourceManager.ApplyResources(numericUpDown2, "numericUpDown2");
			numericUpDown2.Name = "numericUpDown2";
			componentResourceManager.ApplyResources(label11, "label11");
			label11.Name = "label11";
			componentResourceManager.ApplyResources(label10, "label10");
			label10.Name = "label10";
			componentResourceManager.ApplyResources(label7, "label7");
			label7.Name = "label7";
			componentResourceManager.ApplyResources(label27, "label27");
			label27.Name = "label27";
			componentResourceManager.ApplyResources(label25, "label25");
			label25.Name = "label25";
			componentResourceManager.ApplyResources(label21, "label21");
			label21.Name = "label21";
			componentResourceManager.ApplyResources(label19, "label19");
			label19.Name = "label19";
			componentResourceManager.ApplyResources(label18, "label18");
			label18.Name = "label18";
			editBox7.ColorBackgroundDisabled = SystemColors.Control;
			editBox7.ColorBackgroundStandard = SystemColors.Window;
			editBox7.CorrectValue = "";
			editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			editBox7.Epsilon = 0.0;
			editBox7.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox7, "editBox7");
			editBox7.Name = "editBox7";
			editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
			editBox7.RangeMax = 0.0;
			editBox7.RangeMin = 0.0;
			editBox7.RememberCorrect = false;
			editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox7.RoundingIncrement = 0.01;
			editBox7.Separator = ".";
			editBox7.Tag = "UC_SectionDim";
			editBox6.ColorBackgroundDisabled = SystemColors.Control;
			editBox6.ColorBackgroundStandard = SystemColors.Window;
			editBox6.CorrectValue = "";
			editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			editBox6.Epsilon = 0.0;
			editBox6.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox6, "editBox6");
			editBox6.Name = "editBox6";
			editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
			editBox6.RangeMax = 0.0;
			editBox6.RangeMin = 0.0;
			editBox6.RememberCorrect = false;
			editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox6.RoundingIncrement = 0.01;
			editBox6.Separator = ".";
			editBox6.Tag = "UC_SectionDim";
			panel3.Controls.Add(label33);
			panel3.Controls.Add(label32);
			panel3.Controls.Add(label31);
			panel3.Controls.Add(label30);
			panel3.Controls.Add(label29);
			panel3.Controls.Add(label28);
			panel3.Controls.Add(editBox9);
			panel3.Controls.Add(editBox8);
			componentResourceManager.ApplyResources(panel3, "panel3");
			panel3.Name = "panel3";
			componentResourceManager.ApplyResources(label33, "label33");
			label33.Name = "label33";
			componentResourceManager.ApplyResources(label32, "label32");
			label32.Name = "label32";
			componentResourceManager.ApplyResources(label31, "label31");
			label31.Name = "label31";
			componentResourceManager.ApplyResources(label30, "label30");
			label30.Name = "label30";
			componentResourceManager.ApplyResources(label29, "label29");
			label29.Name = "label29";
			componentResourceManager.ApplyResources(label28, "label28");
			label28.Name = "label28";
			editBox9.ColorBackgroundDisabled = SystemColors.Control;
			editBox9.ColorBackgroundStandard = SystemColors.Window;
			editBox9.CorrectValue = "";
			editBox9.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			editBox9.Epsilon = 0.0;
			editBox9.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox9, "editBox9");
			editBox9.Name = "editBox9";
			editBox9.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
			editBox9.RangeMax = 0.0;
			editBox9.RangeMin = 0.0;
			editBox9.RememberCorrect = false;
			editBox9.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox9.RoundingIncrement = 0.01;
			editBox9.Separator = ".";
			editBox9.Tag = "UC_SectionDim";
			editBox8.ColorBackgroundDisabled = SystemColors.Control;
			editBox8.ColorBackgroundStandard = SystemColors.Window;
			editBox8.CorrectValue = "";
			editBox8.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			editBox8.Epsilon = 0.0;
			editBox8.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox8, "editBox8");
			editBox8.Name = "editBox8";
			editBox8.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
			editBox8.RangeMax = 0.0;
			editBox8.RangeMin = 0.0;
			editBox8.RememberCorrect = false;
			editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox8.RoundingIncrement = 0.01;
			editBox8.Separator = ".";
			editBox8.Tag = "UC_SectionDim";
			editBox8.Validated += editBox8_Validated;
			componentResourceManager.ApplyResources(checkBox1, "checkBox1");
			checkBox1.Checked = true;
			checkBox1.CheckState = CheckState.Checked;
			checkBox1.Name = "checkBox1";
			checkBox1.Tag = "17";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			panel6.Controls.Add(label27);
			panel6.Controls.Add(label25);
			panel6.Controls.Add(label23);
			panel6.Controls.Add(label21);
			panel6.Controls.Add(label19);
			panel6.Controls.Add(label18);
			panel6.Controls.Add(editBox7);
			panel6.Controls.Add(editBox6);
			componentResourceManager.ApplyResources(panel6, "panel6");
			panel6.Name = "panel6";
			componentResourceManager.ApplyResources(label23, "label23");
			label23.Name = "label23";
			componentResourceManager.ApplyResources(checkBox2, "checkBox2");
			checkBox2.Checked = true;
			checkBox2.CheckState = CheckState.Checked;
			checkBox2.Name = "checkBox2";
			checkBox2.UseVisualStyleBackColor = true;
			checkBox2.CheckedChanged += checkBox2_CheckedChanged;
			imageList1.ColorDepth = ColorDepth.Depth32Bit;
			componentResourceManager.ApplyResources(imageList1, "imageList1");
			imageList1.TransparentColor = Color.Transparent;
			groupBox2.Controls.Add(panel3);
			groupBox2.Controls.Add(panel6);
			groupBox2.Controls.Add(checkBox1);
			groupBox2.Controls.Add(checkBox3);
			groupBox2.Controls.Add(panel7);
			groupBox2.Controls.Add(checkBox2);
			componentResourceManager.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			componentResourceManager.ApplyResources(checkBox3, "checkBox3");
			checkBox3.Checked = true;
			checkBox3.CheckState = CheckState.Checked;
			checkBox3.Name = "checkBox3";
			checkBox3.UseVisualStyleBackColor = true;
			checkBox3.CheckedChanged += checkBox3_CheckedChanged;
			panel7.Controls.Add(label22);
			panel7.Controls.Add(label17);
			panel7.Controls.Add(label12);
			panel7.Controls.Add(label20);
			panel7.Controls.Add(label24);
			panel7.Controls.Add(editBox5);
			panel7.Controls.Add(editBox4);
			componentResourceManager.ApplyResources(panel7, "panel7");
			panel7.Name = "panel7";
			componentResourceManager.ApplyResources(label22, "label22");
			label22.Name = "label22";
			componentResourceManager.ApplyResources(label17, "label17");
			label17.Name = "label17";
			componentResourceManager.ApplyResources(label12, "label12");
			label12.Name = "label12";
			componentResourceManager.ApplyResources(label20, "label20");
			label20.Name = "label20";
			componentResourceManager.ApplyResources(label24, "label24");
			label24.Name = "label24";
			editBox5.ColorBackgroundDisabled = SystemColors.Control;
			editBox5.ColorBackgroundStandard = SystemColors.Window;
			editBox5.CorrectValue = "";
			editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			editBox5.Epsilon = 0.0;
			editBox5.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox5, "editBox5");
			editBox5.Name = "editBox5";
			editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
			editBox5.RangeMax = 0.0;
			editBox5.RangeMin = 0.0;
			editBox5.RememberCorrect = false;
			editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox5.RoundingIncrement = 0.01;
			editBox5.Separator = ".";
			editBox5.Tag = "UC_SectionDim";
			editBox4.ColorBackgroundDisabled = SystemColors.Control;
			editBox4.ColorBackgroundStandard = SystemColors.Window;
			editBox4.CorrectValue = "";
			editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			editBox4.Epsilon = 0.0;
			editBox4.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editBox4, "editBox4");
			editBox4.Name = "editBox4";
			editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Hide;
			editBox4.RangeMax = 0.0;
			editBox4.RangeMin = 0.0;
			editBox4.RememberCorrect = false;
			editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox4.RoundingIncrement = 0.01;
			editBox4.Separator = ".";
			editBox4.Tag = "UC_Number";
			editBox1.ColorBackgroundDisabled = SystemColors.Control;
			editBox1.ColorBackgroundStandard = SystemColors.Window;
			editBox1.CorrectValue = "";
			editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			componentResourceManager.ApplyResources(editBox1, "editBox1");
			editBox1.Epsilon = 0.0;
			editBox1.InvalidCharacters = "";
			editBox1.Name = "editBox1";
			editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Default;
			editBox1.RangeMax = 0.0;
			editBox1.RangeMin = 0.0;
			editBox1.RememberCorrect = false;
			editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox1.RoundingIncrement = 0.01;
			editBox1.Separator = ".";
			editBox1.Tag = "UC_SectionDim";
			editBox2.ColorBackgroundDisabled = SystemColors.Control;
			editBox2.ColorBackgroundStandard = SystemColors.Window;
			editBox2.CorrectValue = "";
			editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
			componentResourceManager.ApplyResources(editBox2, "editBox2");
			editBox2.Epsilon = 0.0;
			editBox2.InvalidCharacters = "";
			editBox2.Name = "editBox2";
			editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Default;
			editBox2.RangeMax = 0.0;
			editBox2.RangeMin = 0.0;
			editBox2.RememberCorrect = false;
			editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			editBox2.RoundingIncrement = 0.01;
			editBox2.Separator = ".";
			editBox2.Tag = "UC_SectionDim";
			pictureBox1.BackColor = Color.White;
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			pictureBox1.InitialImage = null;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox2);
			Controls.Add(editBox2);
			Controls.Add(panel2);
			Controls.Add(editBox1);
			Controls.Add(groupBox1);
			Controls.Add(pictureBox1);
			Name = "UserControlBars";
			Load += UserControlBars_Load;
			groupBox1.ResumeLayout(false);
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			numericUpDown1.EndInit();
			panel4.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			numericUpDown2.EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			panel7.ResumeLayout(false);
			panel7.PerformLayout();
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
