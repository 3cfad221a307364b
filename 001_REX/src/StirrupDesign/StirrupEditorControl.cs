/*
 * Edits the stirrup (tie) settings of a column's layout parameters, shown as a WinForms panel with
 * a preview picture. LoadFromSection copies columnData.Layout into the fields and controls and
 * registers edit boxes as dimension slots 0 to 6. The combo and check box handlers then update
 * those fields, and SaveToSection writes them back to the same layout object. How the cover is
 * entered depends on the host product type: either a typed number or a pick from a list of cover
 * elements. LoadFromSection must run first, because SaveToSection returns early and several public
 * methods do nothing until isLoaded is set at its end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using REX.Common;
using REX.Common.Engine.Controls;
using static REX.Common.REXUnits;
using REX.DReinfColumn.Resources.Images;
using ImageComboControls;
using RebarColumn2;
using RevitElementModes;
using BarCountItems;
using BarLayers;
using BarPlacements;
using CdEVHovD2nNfZwFDS7;

namespace StirrupDesign
{
	internal class StirrupEditorControl : REXExtensionControl
	{
		private BarItem primaryBar;

		private BarItem tertiaryBar;

		private BarItem secondaryBar;

		private BarItem quaternaryBar;

		private LayerGroup layerGroup;

		private BarPlacement barPlacement;

		/// <summary>
		/// Index into comboBoxImage1. GetPrimaryArrangement maps it, and 3 makes
		/// comboBox1/comboBox3 edit the secondary and quaternary bars instead of the primary and
		/// tertiary ones.
		/// </summary>
		private int stirrupTypeIndex;

		/// <summary>
		/// Index into comboBoxImage2, where 0, 1 and 2 map to ElementMode Primary, Secondary and
		/// Tertiary in GetSecondaryArrangement.
		/// </summary>
		private int zoneTypeIndex;

		/// <summary>
		/// Set only as the last step of LoadFromSection, so handlers fired while the controls are
		/// being filled skip their work.
		/// </summary>
		private bool isLoaded;

		/// <summary>
		/// True only for the RIFRUA product type; the cover is then typed into editBox2's inner
		/// EditBox rather than picked from its list.
		/// </summary>
		private bool isTextCoverMode;

		private CoverData cover;

		private RebarColumnData columnData;

		/// <summary>
		/// Holds dimension slots 0 to 6 and is read by slot number throughout; slot 5 is the
		/// computed zone height and slot 6 the value of the selected layer group.
		/// </summary>
		private DimensionHelper dimensions;

		private GroupBox GB_RENF_4;

		private GroupBox GB_RENF_5;

		private ItemComboBox comboBox1;

		private ItemComboBox comboBox2;

		private ItemComboBox comboBox4;

		private Label label1;

		private Label label2;

		private PictureBox pictureBox1;

		private ImageComboBox comboBoxImage1;

		private ImageComboBox comboBoxImage2;

		private ImageList imageList1;

		private Label label8;

		private Label label7;

		private Label label5;

		private Label label4;

		private Label label3;

		private Label label9;

		private Label label25;

		private Label label24;

		private Label label23;

		private IContainer components;
		private Label label22;

		private Label label21;

		private Label label20;

		private Label label11;

		private Label label10;

		private Label label28;

		private Label label27;

		private Label label26;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3;

		private REXComboBox editBox2;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox1;

		private Label label6;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox7;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox6;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox5;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox4;

		private ImageList imageList2;
		
		private CheckBox chkSpiral;

		private CheckBox chkRnfUpToBeam;

		private Label label12;

		private ItemComboBox comboBox3;

		private RadioButton rdoTiesUpToBeam;

		private RadioButton rdoTiesUpToSlab;

		public StirrupEditorControl(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			editBox2.EditBox.TextAlign = HorizontalAlignment.Right;
			// Keeps only the caption text before the first '/'; the resource caption must contain
			// a '/', because the result of IndexOf goes straight to Remove.
			GB_RENF_4.Text = GB_RENF_4.Text.Remove(GB_RENF_4.Text.IndexOf('/'));
		}

		public void RegisterWithHost()
		{
			ControlRegistry.khX2YU9Px((ColumnCore.ColumnExtension)ThisExtension, this);
			if (isLoaded)
			{
				ApplyZoneType();
			}
		}

		public void LoadFromSection()
		{
			ColumnCore.ColumnExtension obj = (ColumnCore.ColumnExtension)ThisExtension;
			columnData = obj.ColumnData;
			// The helper gets seven slots, and slots 0 to 6 are registered below.
			dimensions = new DimensionHelper(obj, 7, obj.ThisApplication.Context2.Product.Type);
			RebarColumnData.LayoutParams layout = columnData.Layout;
			// In text mode, units and bounds go on the combo's inner EditBox; in list mode they go
			// on the combo itself. Later reads of the cover use the same object.
			if (obj.ThisApplication.Context2.Product.Type == REXInterfaceType.RIFRUA)
			{
				isTextCoverMode = true;
				chkSpiral.Visible = true;
				editBox2.TextBoxMode = true;
				editBox2.Size = new Size(85, 21);
				ThisExtension.DFM.AddUnitObject(editBox2.EditBox, EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.SetBaseMaxValue(editBox2.EditBox, true, layout.MaxOffset());
				ThisExtension.DFM.SetBaseMinValue(editBox2.EditBox, true, layout.MinCover());
				editBox2.EditBox.TabIndex = editBox2.TabIndex;
			}
			else
			{
				chkSpiral.Visible = false;
				editBox2.TextBoxMode = false;
				editBox2.Size = new Size(127, 21);
				ThisExtension.DFM.AddUnitObject(editBox2, EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.SetBaseMaxValue(editBox2, true, layout.MaxOffset());
				ThisExtension.DFM.SetBaseMinValue(editBox2, true, layout.MinCover());
			}
			// This edit box is never added to Controls. It only gives dimension slot 0 a box to
			// hold a value, and UpdateHeightLimits reads slot 0 as the cover.
			Autodesk.REX.Controls.CREXEditbox.EditBox editBox = new Autodesk.REX.Controls.CREXEditbox.EditBox
			{
				Name = "temp1"
			};
			dimensions.AddControl(0, editBox);
			// Slot map: 1 editBox4, 2 editBox6, 3 editBox7, 4 editBox3, 5 editBox5, 6 editBox1.
			dimensions.AddControl(1, editBox4);
			dimensions.AddControl(2, editBox6);
			dimensions.AddControl(3, editBox7);
			dimensions.AddControl(4, editBox3);
			dimensions.AddControl(5, editBox5);
			dimensions.AddControl(6, editBox1);
			// These are the starting bounds only; UpdateSectionLimits and UpdateHeightLimits later
			// replace the maxima of slots 1 to 4.
			dimensions.SetMaxValue(1, true, layout.MaxSpacing());
			dimensions.SetMaxValue(2, true, layout.MaxLinkGap());
			dimensions.SetMaxValue(3, true, layout.MaxEdgeOffset());
			dimensions.SetMaxValue(4, true, layout.MaxClearDistance());
			dimensions.SetMinValue(1, true, layout.MinSpacing());
			dimensions.SetMinValue(2, true, layout.MinLinkGap());
			dimensions.SetMinValue(3, true, layout.MinEdgeOffset());
			dimensions.SetMinValue(4, true, layout.MinClearDistance());
			if (isTextCoverMode)
			{
				ThisExtension.DFM.SetDataBase(editBox2.EditBox, layout.ClearDistance);
			}
			else if (!columnData.FillCoverCombo(editBox2, columnData.Items.Elements(), layout.Reference))
			{
				ThisExtension.DFM.SetDataBase(editBox2, layout.ClearDistance);
			}
			// Slot 4 holds EdgeOffset and slot 3 holds Offset, and SaveToSection reads them back
			// the same way. Slot 5 is set after slot 3 because ComputeZoneHeight reads slot 3.
			dimensions.SetValue(4, layout.EdgeOffset);
			dimensions.SetValue(1, layout.LinkSpacing);
			dimensions.SetValue(2, layout.LinkGap);
			dimensions.SetValue(3, layout.Offset);
			dimensions.SetValue(5, ComputeZoneHeight());
			// Must run before the index checks below, which compare against the item counts it
			// creates. For section type 7 it also resets stirrupTypeIndex to 0.
			InitializeCombos();
			// A stored index outside the combo's range is ignored, and the current field value is
			// kept.
			if (layout.PartIndex < comboBoxImage1.Items.Count && layout.PartIndex >= 0)
			{
				stirrupTypeIndex = layout.PartIndex;
			}
			if (layout.SectionIndex < comboBoxImage2.Items.Count && layout.SectionIndex >= 0)
			{
				zoneTypeIndex = layout.SectionIndex;
			}
			// The bar, group and placement fields are assigned before FillBarCombos and the
			// comboBox2 selection, because those select the stored objects.
			primaryBar = layout.PrimaryBar;
			secondaryBar = layout.SecondaryBar;
			tertiaryBar = layout.TertiaryBar;
			quaternaryBar = layout.QuaternaryBar;
			layerGroup = layout.SectionItem;
			barPlacement = layout.SelectedElement;
			cover = layout.Reference;
			FillBarCombos();
			if (comboBox2.Items.Count > 0)
			{
				comboBox2.NycVAypmO(layerGroup);
			}
			if (comboBoxImage1.Items.Count > 0)
			{
				// Changing SelectedIndex fires the combo handler, which runs ApplyStirrupType (and
				// ApplyZoneType below) while isLoaded is still false.
				comboBoxImage1.SelectedIndex = stirrupTypeIndex;
			}
			if (comboBoxImage2.Items.Count > 0)
			{
				comboBoxImage2.SelectedIndex = zoneTypeIndex;
			}
			// Hooked up after the initial values are in place. OnDimensionChanged reacts only to
			// slots 0 and 3.
			dimensions.ValueConfirmed += new DimensionHelper.ValueConfirmedHandler(OnDimensionChanged);
			chkSpiral.Checked = columnData.Layout.IsRotated;
			// ShowLabels chooses between the two radio buttons, and SaveToSection stores
			// rdoTiesUpToBeam.Checked back into it.
			if (columnData.Layout.ShowLabels)
			{
				rdoTiesUpToBeam.Checked = true;
			}
			else
			{
				rdoTiesUpToSlab.Checked = true;
			}
			isLoaded = true;
		}

		public void SaveToSection()
		{
			// Returns without writing anything if LoadFromSection has not run.
			if (columnData == null || dimensions == null)
			{
				return;
			}
			RebarColumnData.LayoutParams layout = columnData.Layout;
			layout.FirstIndex = GetPrimaryBarIndex();
			layout.EndIndex = GetSecondaryBarIndex();
			layout.TopIndex = GetTertiaryBarIndex();
			layout.BottomIndex = GetQuaternaryBarIndex();
			layout.ItemIndex = GetLayerGroupIndex();
			layout.SubIndex = GetPlacementIndex();
			layout.PartIndex = stirrupTypeIndex;
			layout.SectionIndex = zoneTypeIndex;
			// In text mode the typed value is saved; in list mode the cover's Distance is saved.
			// With no cover, ClearDistance keeps its old value.
			if (isTextCoverMode)
			{
				layout.ClearDistance = ThisExtension.DFM.GetDataBase(editBox2.EditBox);
			}
			else if (cover != null)
			{
				layout.ClearDistance = cover.Distance;
			}
			layout.EdgeOffset = dimensions.GetValue(4);
			layout.LinkSpacing = dimensions.GetValue(1);
			layout.LinkGap = dimensions.GetValue(2);
			layout.Offset = dimensions.GetValue(3);
			layout.PositionMode = (int)GetPrimaryArrangement();
			layout.AnchorMode = (int)GetSecondaryArrangement();
			layout.SectionItem = layerGroup;
			layout.SelectedElement = barPlacement;
			layout.PrimaryBar = primaryBar;
			layout.SecondaryBar = secondaryBar;
			layout.TertiaryBar = tertiaryBar;
			layout.QuaternaryBar = quaternaryBar;
			// The name lookups call methods on layerGroup, barPlacement and all four bars, so
			// these must be set by now.
			layout.SectionName = layerGroup.GetName();
			layout.ElementName = barPlacement.GetMaterial().GetName();
			layout.PrimaryName = primaryBar.GetName();
			layout.SecondaryName = secondaryBar.GetName();
			layout.TopName = tertiaryBar.GetName();
			layout.BottomName = quaternaryBar.GetName();
			layout.ShowLabels = rdoTiesUpToBeam.Checked;
			layout.IsRotated = chkSpiral.Checked;
			layout.Reference = cover;
			layout.ReferenceIndex = GetCoverIndex();
			// ReferenceName is updated only in list mode.
			if (!isTextCoverMode && cover != null)
			{
				layout.ReferenceName = cover.GetName();
			}
		}

		public PlacementModels.ArrangementKind GetPrimaryArrangement()
		{
			// Index 0 and any value not listed fall to the default kind.
			return stirrupTypeIndex switch
			{
				1 => PlacementModels.ArrangementKind.NvqtKbr6h, 
				2 => PlacementModels.ArrangementKind.X3rwsc0Ih, 
				3 => PlacementModels.ArrangementKind.khX2YU9Px, 
				_ => PlacementModels.ArrangementKind.w6adNkrOr, 
			};
		}

		public ElementMode GetSecondaryArrangement()
		{
			// Zone index 0 and any other unlisted value give Primary.
			return zoneTypeIndex switch
			{
				1 => ElementMode.Secondary, 
				2 => ElementMode.Tertiary, 
				_ => ElementMode.Primary, 
			};
		}

		private int GetPlacementIndex()
		{
			return layerGroup.pb(barPlacement);
		}

		private int GetLayerGroupIndex()
		{
			return columnData.Items.IndexOfSection(layerGroup);
		}

		private int GetPrimaryBarIndex()
		{
			return columnData.Items.IndexOfAngle(primaryBar);
		}

		private int GetSecondaryBarIndex()
		{
			return columnData.Items.IndexOfAngle(secondaryBar);
		}

		private int GetTertiaryBarIndex()
		{
			return columnData.Items.IndexOfAngle(tertiaryBar);
		}

		private int GetQuaternaryBarIndex()
		{
			return columnData.Items.IndexOfAngle(quaternaryBar);
		}

		private int GetCoverIndex()
		{
			return columnData.Items.IndexOfElement(cover);
		}

		/// <summary>
		/// Recomputes the maxima of slots 1, 2 and 4 from the section size and the current cover,
		/// lowering any value that exceeds its new maximum first. Example: width 300, depth 400,
		/// height 3000, cover 30 give slot 4 max 300−60=240, slot 1 max 3000−60=2940 and slot 2 max
		/// 0.9·3000−60=2640.
		/// </summary>
		private void UpdateSectionLimits()
		{
			double num = 0.0;
			double num2 = 0.0;
			GetSectionSize(out num, out num2);
			double num3;
			// The cover is read from the typed box, then from the cover object, and otherwise from
			// the combo's value.
			if (isTextCoverMode)
			{
				num3 = ThisExtension.DFM.GetDataBase(editBox2.EditBox);
			}
			else if (cover != null)
			{
				num3 = cover.Distance;
			}
			else
			{
				num3 = ThisExtension.DFM.GetDataBase(editBox2);
			}
			double num6 = num2 * 0.9;
			double num7 = num - 2.0 * num3;
			double num8 = num2 - 2.0 * num3;
			double num9 = num6 - 2.0 * num3;
			// Each limit is raised to at least twice DefaultCover, so a cover too large for the
			// section still leaves a positive range.
			if (num7 < 2.0 * columnData.DefaultCover)
			{
				num7 = 2.0 * columnData.DefaultCover;
			}
			if (num9 < 2.0 * columnData.DefaultCover)
			{
				num9 = 2.0 * columnData.DefaultCover;
			}
			if (num8 < 2.0 * columnData.DefaultCover)
			{
				num8 = 2.0 * columnData.DefaultCover;
			}
			if (dimensions.GetValue(1) > num8)
			{
				dimensions.SetValue(1, num8);
			}
			if (dimensions.GetValue(2) > num9)
			{
				dimensions.SetValue(2, num9);
			}
			if (dimensions.GetValue(4) > num7)
			{
				dimensions.SetValue(4, num7);
			}
			dimensions.SetMaxValue(1, true, num8);
			dimensions.SetMaxValue(2, true, num9);
			dimensions.SetMaxValue(4, true, num7);
		}

		/// <summary>
		/// Sets the maxima of slots 1 to 3 from the column height minus slot 0. These maxima
		/// overwrite the slot 1 and 2 maxima from UpdateSectionLimits, and whichever method ran
		/// last wins.
		/// </summary>
		private void UpdateHeightLimits()
		{
			double height = columnData.Section.Height;
			// Tertiary zone, example h=3000 and slot 0=30: slot 3 max is 1200 and is reset to 1000
			// if above it; slot 1 max is 2370 (reset to 240); slot 2 max is 1170 (reset to 120).
			if (GetSecondaryArrangement() == ElementMode.Tertiary)
			{
				double num2 = height * 0.4;
				double num3 = height * 0.8;
				double num4 = num2 - dimensions.GetValue(0);
				double num5 = num3 - dimensions.GetValue(0);
				if (num5 < 2.0 * columnData.DefaultCover)
				{
					num5 = 2.0 * columnData.DefaultCover;
				}
				if (num4 < 2.0 * columnData.DefaultCover)
				{
					num4 = 2.0 * columnData.DefaultCover;
				}
				if (num2 < height * 0.01)
				{
					num2 = height * 0.01;
				}
				if (dimensions.GetValue(3) > num2)
				{
					dimensions.SetValue(3, height / 3.0);
				}
				if (dimensions.GetValue(1) > num5)
				{
					dimensions.SetValue(1, num3 / 10.0);
				}
				if (dimensions.GetValue(2) > num4)
				{
					dimensions.SetValue(2, num2 / 10.0);
				}
				dimensions.SetMaxValue(1, true, num5);
				dimensions.SetMaxValue(2, true, num4);
				dimensions.SetMaxValue(3, true, num2);
			}
			else
			{
				// Other zones, example h=3000 and slot 0=30: slots 1 and 2 get max 2670 and are
				// reset to 270 if above it; slot 3 gets max 2700.
				double num6 = height * 0.9;
				double num7 = height * 0.9;
				double num8 = num6 - dimensions.GetValue(0);
				double num9 = num7 - dimensions.GetValue(0);
				if (num9 < 2.0 * columnData.DefaultCover)
				{
					num9 = 2.0 * columnData.DefaultCover;
				}
				if (num8 < 2.0 * columnData.DefaultCover)
				{
					num8 = 2.0 * columnData.DefaultCover;
				}
				if (num6 < height * 0.01)
				{
					num6 = height * 0.01;
				}
				if (dimensions.GetValue(1) > num9)
				{
					dimensions.SetValue(1, num7 / 10.0);
				}
				if (dimensions.GetValue(2) > num8)
				{
					dimensions.SetValue(2, num6 / 10.0);
				}
				dimensions.SetMaxValue(1, true, num9);
				dimensions.SetMaxValue(2, true, num8);
				dimensions.SetMaxValue(3, true, num6);
			}
		}

		/// <summary>
		/// Builds the image lists: stirrup images 0 to 6 and zone images 0 to 2. It then fills the
		/// zone combo with all three zones and comboBox2 with the layer groups.
		/// </summary>
		private void InitializeCombos()
		{
			imageList1.Images.Clear();
			imageList1.Images.Add(Images.ComboStirr1Bitmap);
			imageList1.Images.Add(Images.ComboStirr2Bitmap);
			imageList1.Images.Add(Images.ComboStirr3Bitmap);
			imageList1.Images.Add(Images.ComboStirr4Bitmap);
			imageList1.Images.Add(Images.ComboStirr5Bitmap);
			imageList1.Images.Add(Images.ComboStirrL1Bitmap);
			imageList1.Images.Add(Images.ComboStirrT1Bitmap);
			imageList2.Images.Add(Images.ComboZone1Bitmap);
			imageList2.Images.Add(Images.ComboZone2Bitmap);
			imageList2.Images.Add(Images.ComboZone3Bitmap);
			comboBox1.Items.Clear();
			comboBox2.Items.Clear();
			comboBox3.Items.Clear();
			comboBox4.Items.Clear();
			FillStirrupTypes();
			comboBoxImage2.Items.Clear();
			comboBoxImage2.SetImageList(imageList2);
			comboBoxImage2.Items.Add(new ImageComboItem(0));
			comboBoxImage2.Items.Add(new ImageComboItem(1));
			comboBoxImage2.Items.Add(new ImageComboItem(2));
			// editBox1 is slot 6 and shows only the value that FillPlacements writes.
			editBox1.Enabled = false;
			// The placement combo can be edited for RIFRUA or customized column data; otherwise it
			// is disabled but keeps the window background.
			if (((ColumnCore.ColumnExtension)ThisExtension).ThisApplication.Context2.Product.Type == REXInterfaceType.RIFRUA)
			{
				comboBox4.Enabled = true;
			}
			else if (columnData.IsCustomized())
			{
				comboBox4.Enabled = true;
			}
			else
			{
				comboBox4.Enabled = false;
				comboBox4.BackColor = SystemColors.Window;
			}
			comboBox2.X2A2f6NSr(columnData.Items.Sections());
		}

		/// <summary>
		/// Offers stirrup images according to section type: four choices for type 2 and one each
		/// for types 7, 4 and 3. Any other type leaves the combo empty and chkSpiral unchanged, so
		/// only type 2 allows stirrup indexes 1 to 3.
		/// </summary>
		private void FillStirrupTypes()
		{
			comboBoxImage1.Items.Clear();
			comboBoxImage1.SetImageList(imageList1);
			switch (columnData.Section.SectType)
			{
			case 2:
				comboBoxImage1.Items.Add(new ImageComboItem(0));
				comboBoxImage1.Items.Add(new ImageComboItem(1));
				comboBoxImage1.Items.Add(new ImageComboItem(2));
				comboBoxImage1.Items.Add(new ImageComboItem(3));
				chkSpiral.Enabled = false;
				break;
			case 7:
				comboBoxImage1.Items.Add(new ImageComboItem(4));
				stirrupTypeIndex = 0;
				chkSpiral.Enabled = true;
				break;
			case 4:
				comboBoxImage1.Items.Add(new ImageComboItem(6));
				chkSpiral.Enabled = false;
				break;
			case 3:
				comboBoxImage1.Items.Add(new ImageComboItem(5));
				chkSpiral.Enabled = false;
				break;
			}
		}

		/// <summary>
		/// Returns the smaller of width and depth as A and the height as L. It also disables
		/// editBox5, the computed slot 5.
		/// </summary>
		private void GetSectionSize(out double A, out double L)
		{
			editBox5.Enabled = false;
			A = 0.0;
			double b = columnData.Section.Width;
			double h = columnData.Section.Depth;
			if (b <= h)
			{
				A = b;
			}
			if (b >= h)
			{
				A = h;
			}
			L = columnData.Section.Height;
		}

		/// <summary>
		/// Fills both bar combos from UpperAngles unless stirrup index is 3. If stirrup index is 3
		/// or that list is empty, it falls back to Angles. It then selects the bar pair that the
		/// current stirrup type edits.
		/// </summary>
		private void FillBarCombos()
		{
			comboBox1.Items.Clear();
			comboBox3.Items.Clear();
			if (stirrupTypeIndex != 3)
			{
				comboBox1.oa6jwVRHo(columnData.Items.UpperAngles());
				comboBox3.oa6jwVRHo(columnData.Items.UpperAngles());
			}
			if (comboBox1.Items.Count == 0)
			{
				comboBox1.oa6jwVRHo(columnData.Items.Angles());
				comboBox3.oa6jwVRHo(columnData.Items.Angles());
			}
			if (stirrupTypeIndex != 3)
			{
				comboBox1.NycVAypmO(primaryBar);
				comboBox3.NycVAypmO(tertiaryBar);
			}
			else
			{
				comboBox1.NycVAypmO(secondaryBar);
				comboBox3.NycVAypmO(quaternaryBar);
			}
		}

		public void RefreshStirrupTypes()
		{
			if (isLoaded)
			{
				FillStirrupTypes();
				// Resets to the first entry, because the old index may be past the end of the
				// rebuilt list.
				stirrupTypeIndex = 0;
				if (comboBoxImage1.Items.Count > 0)
				{
					comboBoxImage1.SelectedIndex = stirrupTypeIndex;
				}
				UpdatePicture();
			}
		}

		public void UpdateHeightFromSlab()
		{
			if (isLoaded)
			{
				RebarColumnData obj = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
				// Example: height 3000 and slab 200 give 2800, or 2300 with a 500 beam when the
				// check box is set. Unlike ComputeZoneHeight, this ignores the zone type and the
				// clearance rule.
				double num = obj.Section.Height - obj.Section.H_slab;
				if (chkRnfUpToBeam.Checked)
				{
					num -= obj.Section.H_beam;
				}
				dimensions.SetValue(5, num);
			}
		}

		private void ApplyStirrupType()
		{
			_ = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
			editBox3.Enabled = true;
			label8.ForeColor = SystemColors.ControlText;
			// The slot 4 box (editBox3) can be edited only for stirrup types 2 and 3.
			if (stirrupTypeIndex == 0)
			{
				editBox3.Enabled = false;
				label8.ForeColor = SystemColors.ControlDark;
			}
			else if (stirrupTypeIndex == 1)
			{
				editBox3.Enabled = false;
				label8.ForeColor = SystemColors.ControlDark;
			}
			ColumnCore.ColumnExtension obj2 = (ColumnCore.ColumnExtension)ThisExtension;
			obj2.BarsControl.ZoGGefT5x();
			UpdatePicture();
			// Refilling switches comboBox1/comboBox3 between the two bar pairs when the type moves
			// to or from 3.
			FillBarCombos();
		}

		private void ApplyZoneType()
		{
			editBox6.Enabled = true;
			editBox7.Enabled = true;
			label20.ForeColor = SystemColors.ControlText;
			label21.ForeColor = SystemColors.ControlText;
			label22.ForeColor = SystemColors.ControlText;
			label23.ForeColor = SystemColors.ControlText;
			label24.ForeColor = SystemColors.ControlText;
			label25.ForeColor = SystemColors.ControlText;
			// Zone 0 disables slots 2 and 3 and greys their labels.
			if (zoneTypeIndex == 0)
			{
				editBox6.Enabled = false;
				editBox7.Enabled = false;
				label20.ForeColor = SystemColors.ControlDark;
				label21.ForeColor = SystemColors.ControlDark;
				label22.ForeColor = SystemColors.ControlDark;
				label23.ForeColor = SystemColors.ControlDark;
				label24.ForeColor = SystemColors.ControlDark;
				label25.ForeColor = SystemColors.ControlDark;
			}
			UpdatePicture();
			// The limits are applied before the height because they can reset slot 3, which
			// ComputeZoneHeight reads.
			UpdateHeightLimits();
			dimensions.SetValue(5, ComputeZoneHeight());
		}

		/// <summary>
		/// Slot ind gets the group's value only when columnData.Items.SectionCount() is above 0, and 0
		/// otherwise. The previous placement is reselected when it is in the new list. Otherwise
		/// the first entry is selected.
		/// </summary>
		private void FillPlacements(ItemComboBox FLayer, ItemComboBox BLayer, BarPlacement BoldType, int ind)
		{
			LayerGroup group = FLayer.yf() as LayerGroup;
			BLayer.Items.Clear();
			// With no LayerGroup selected in FLayer, BLayer stays empty and slot ind keeps its
			// value.
			if (group != null)
			{
				double value = 0.0;
				if (columnData.Items.SectionCount() > 0)
				{
					value = group.pd();
					BLayer.ZoGGefT5x(group.pc());
				}
				dimensions.SetValue(ind, value);
				if (BoldType != null && BLayer.Items.Count > 0)
				{
					BLayer.NycVAypmO(BoldType);
				}
				if (BLayer.yf() == null && BLayer.Items.Count > 0)
				{
					BLayer.SelectedIndex = 0;
				}
			}
		}

		private void UpdatePicture()
		{
			// Both indexes become 1-based, so stirrup index 0 with zone index 2 gives i=1 and j=3.
			int i = stirrupTypeIndex + 1;
			int j = zoneTypeIndex + 1;
			string text = GeometryOps.DLpAq6KHx(i.ToString(), j.ToString());
			switch (text)
			{
			case "11":
				// Only stirrup type 1 picks its picture by section type. Unmatched keys or section
				// types leave the previous image.
				switch (columnData.Section.SectType)
				{
				case 7:
					pictureBox1.BackgroundImage = Images.StirrZone11WalecBitmap;
					break;
				case 2:
					pictureBox1.BackgroundImage = Images.StirrZone11Bitmap;
					break;
				case 4:
					pictureBox1.BackgroundImage = Images.StirrZone11TBitmap;
					break;
				case 3:
					pictureBox1.BackgroundImage = Images.StirrZone11LBitmap;
					break;
				}
				break;
			case "12":
				switch (columnData.Section.SectType)
				{
				case 7:
					pictureBox1.BackgroundImage = Images.StirrZone12WalecBitmap;
					break;
				case 2:
					pictureBox1.BackgroundImage = Images.StirrZone12Bitmap;
					break;
				case 4:
					pictureBox1.BackgroundImage = Images.StirrZone12TBitmap;
					break;
				case 3:
					pictureBox1.BackgroundImage = Images.StirrZone12LBitmap;
					break;
				}
				break;
			case "13":
				switch (columnData.Section.SectType)
				{
				case 7:
					pictureBox1.BackgroundImage = Images.StirrZone13WalecBitmap;
					break;
				case 2:
					pictureBox1.BackgroundImage = Images.StirrZone13Bitmap;
					break;
				case 4:
					pictureBox1.BackgroundImage = Images.StirrZone13TBitmap;
					break;
				case 3:
					pictureBox1.BackgroundImage = Images.StirrZone13LBitmap;
					break;
				}
				break;
			case "21":
				pictureBox1.BackgroundImage = Images.StirrZone21Bitmap;
				break;
			case "22":
				pictureBox1.BackgroundImage = Images.StirrZone22Bitmap;
				break;
			case "23":
				pictureBox1.BackgroundImage = Images.StirrZone23Bitmap;
				break;
			case "31":
				pictureBox1.BackgroundImage = Images.StirrZone31Bitmap;
				break;
			case "32":
				pictureBox1.BackgroundImage = Images.StirrZone32Bitmap;
				break;
			case "33":
				pictureBox1.BackgroundImage = Images.StirrZone33Bitmap;
				break;
			case "41":
				pictureBox1.BackgroundImage = Images.StirrZone41Bitmap;
				break;
			case "42":
				pictureBox1.BackgroundImage = Images.StirrZone42Bitmap;
				break;
			case "43":
				pictureBox1.BackgroundImage = Images.StirrZone43Bitmap;
				break;
			}
		}

		/// <summary>
		/// Slot 0 changes the section limits, and slot 3 changes the zone height; other slots are
		/// ignored.
		/// </summary>
		private void OnDimensionChanged(object a, int b, string c)
		{
			switch (b)
			{
			case 0:
				UpdateSectionLimits();
				break;
			case 3:
				dimensions.SetValue(5, ComputeZoneHeight());
				break;
			}
		}

		private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
		{
			stirrupTypeIndex = comboBoxImage1.SelectedIndex;
			ApplyStirrupType();
		}

		private void comboBoxImage2_SelectedIndexChanged(object sender, EventArgs e)
		{
			zoneTypeIndex = comboBoxImage2.SelectedIndex;
			ApplyZoneType();
		}

		private void comboBox1_SelectedIndexChanged(object a, EventArgs b)
		{
			if (comboBox1.SelectedIndex >= 0)
			{
				_ = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
				if (stirrupTypeIndex != 3)
				{
					// With stirrup index 3, the same combo edits secondaryBar instead; a
					// non-BarItem entry gives null.
					primaryBar = comboBox1.yf() as BarItem;
				}
				else
				{
					secondaryBar = comboBox1.yf() as BarItem;
				}
			}
		}

		private void comboBox3_SelectedIndexChanged(object a, EventArgs b)
		{
			if (comboBox3.SelectedIndex >= 0)
			{
				_ = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
				if (stirrupTypeIndex != 3)
				{
					tertiaryBar = comboBox3.yf() as BarItem;
				}
				else
				{
					quaternaryBar = comboBox3.yf() as BarItem;
				}
			}
		}

		private void comboBox2_SelectedIndexChanged(object a, EventArgs b)
		{
			if (comboBox2.SelectedIndex >= 0)
			{
				layerGroup = comboBox2.yf() as LayerGroup;
				// Refilling the placements writes the group's value to slot 6 and tries to
				// reselect the current barPlacement.
				FillPlacements(comboBox2, comboBox4, barPlacement, 6);
			}
		}

		private void comboBox4_SelectedIndexChanged(object a, EventArgs b)
		{
			if (comboBox4.SelectedIndex >= 0)
			{
				barPlacement = comboBox4.yf() as BarPlacement;
			}
		}

		/// <summary>
		/// Base height is column height minus slab, and minus beam too when chkRnfUpToBeam is
		/// checked. Under the XCVyNeDNa clearance rule it is capped by BarsControl.pr(). The zone
		/// then takes off slot 3 zero, one or two times. Example: 3000−200=2800 with slot 3 at 400
		/// gives 2800, 2400 or 2000 for Primary, Secondary or Tertiary.
		/// </summary>
		private double ComputeZoneHeight()
		{
			double num = 0.0;
			if (dimensions != null)
			{
				// Before dimensions exists, slot 3 counts as 0.
				num = dimensions.GetValue(3);
			}
			double num2;
			if (chkRnfUpToBeam.Checked)
			{
				num2 = columnData.Section.Height - columnData.Section.H_beam - columnData.Section.H_slab;
			}
			else
			{
				num2 = columnData.Section.Height - columnData.Section.H_slab;
			}
			ColumnCore.ColumnExtension obj = (ColumnCore.ColumnExtension)ThisExtension;
			if (obj.BarsControl.DfrE0vYWH() == MaterialModels.ClearanceRule.XCVyNeDNa)
			{
				double num3 = obj.BarsControl.pr();
				if (num3 < num2)
				{
					num2 = num3;
				}
			}
			if (GetSecondaryArrangement() == ElementMode.Primary)
			{
				return num2;
			}
			if (GetSecondaryArrangement() == ElementMode.Secondary)
			{
				return num2 - num;
			}
			return num2 - 2.0 * num;
		}

		private void chkRnfUpToBeam_CheckedChanged(object sender, EventArgs e)
		{
			dimensions.SetValue(5, ComputeZoneHeight());
		}

		private void GB_RENF_4_Enter(object sender, EventArgs e)
		{
		}

		private void editBox7_TextChanged(object sender, EventArgs e)
		{
		}

		private void editBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoaded && !editBox2.TextBoxMode && editBox2.SelectedIndex >= 0)
			{
				// Maps the combo index straight to columnData.Items.GetElementAt, so the combo's
				// item order must match that list.
				cover = columnData.Items.GetElementAt(editBox2.SelectedIndex);
			}
		}

		private void editBox2_TextChanged(object sender, EventArgs e)
		{
			if (isLoaded)
			{
				double dataBase;
				if (isTextCoverMode)
				{
					dataBase = ThisExtension.DFM.GetDataBase(editBox2.EditBox);
					// Values at or below 0.0001 leave the cover unchanged. A larger value replaces
					// it with a new unnamed CoverData in either mode.
					if (dataBase > 0.0001)
					{
						cover = new CoverData("", ThisExtension.DFM.GetDataBase(editBox2.EditBox));
					}
				}
				else
				{
					dataBase = ThisExtension.DFM.GetDataBase(editBox2);
					if (dataBase > 0.0001)
					{
						cover = new CoverData("", ThisExtension.DFM.GetDataBase(editBox2));
					}
				}
				// The section limits are recomputed even when the cover was not replaced.
				UpdateSectionLimits();
			}
		}

		protected override void Dispose(bool a)
		{
			if (a && components != null)
			{
				components.Dispose();
			}
			base.Dispose(a);
		}

		/// <summary>
		/// Wires the combo, edit-box and check-box handlers above. chkSpiral and the two radio
		/// buttons get no handler and are read only by SaveToSection.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StirrupEditorControl));
			this.GB_RENF_5 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBox3 = new ItemComboBox();
			this.editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.editBox2 = new Autodesk.REX.Controls.REXComboBox();
			this.editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxImage1 = new ImageComboControls.ImageComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox4 = new ItemComboBox();
			this.comboBox1 = new ItemComboBox();
			this.comboBox2 = new ItemComboBox();
			this.GB_RENF_4 = new System.Windows.Forms.GroupBox();
			this.rdoTiesUpToBeam = new System.Windows.Forms.RadioButton();
			this.rdoTiesUpToSlab = new System.Windows.Forms.RadioButton();
			this.chkRnfUpToBeam = new System.Windows.Forms.CheckBox();
			this.chkSpiral = new System.Windows.Forms.CheckBox();
			this.editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxImage2 = new ImageComboControls.ImageComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.GB_RENF_5.SuspendLayout();
			this.GB_RENF_4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.GB_RENF_5.Controls.Add(this.label12);
			this.GB_RENF_5.Controls.Add(this.comboBox3);
			this.GB_RENF_5.Controls.Add(this.editBox3);
			this.GB_RENF_5.Controls.Add(this.editBox2);
			this.GB_RENF_5.Controls.Add(this.editBox1);
			this.GB_RENF_5.Controls.Add(this.label8);
			this.GB_RENF_5.Controls.Add(this.label7);
			this.GB_RENF_5.Controls.Add(this.label6);
			this.GB_RENF_5.Controls.Add(this.label5);
			this.GB_RENF_5.Controls.Add(this.label4);
			this.GB_RENF_5.Controls.Add(this.label3);
			this.GB_RENF_5.Controls.Add(this.comboBoxImage1);
			this.GB_RENF_5.Controls.Add(this.label1);
			this.GB_RENF_5.Controls.Add(this.comboBox4);
			this.GB_RENF_5.Controls.Add(this.comboBox1);
			this.GB_RENF_5.Controls.Add(this.comboBox2);
			resources.ApplyResources(this.GB_RENF_5, "groupBox1");
			this.GB_RENF_5.Name = "groupBox1";
			this.GB_RENF_5.TabStop = false;
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox3, "comboBox3");
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			// 
			// editBox3
			// 
			this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox3.CorrectValue = "";
			this.editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.RealNumber;
			this.editBox3.Epsilon = 0;
			this.editBox3.InvalidCharacters = "";
			resources.ApplyResources(this.editBox3, "editBox3");
			this.editBox3.Name = "editBox3";
			this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetValuePreviousErrors;
			this.editBox3.RangeMax = 0;
			this.editBox3.RangeMin = 0;
			this.editBox3.RememberCorrect = true;
			this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Off;
			this.editBox3.RoundingIncrement = 0.01;
			this.editBox3.Separator = ".";
			this.editBox3.Tag = "UC_SectionDim";
			// 
			// editBox2
			// 
			this.editBox2.BackColor = System.Drawing.Color.LightCoral;
			this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox2.Complex = false;
			this.editBox2.ComplexSeparator = ",";
			this.editBox2.ComplexSpaceSeparator = false;
			this.editBox2.ComplexUnitOnEnd = false;
			this.editBox2.CorrectValue = "";
			this.editBox2.DataType = Autodesk.REX.Controls.Common.EControlType.RealNumber;
			this.editBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.editBox2.DropDownWidthLimit = 400;
			this.editBox2.Epsilon = 0;
			this.editBox2.InvalidCharacters = "";
			resources.ApplyResources(this.editBox2, "editBox2");
			this.editBox2.MaxTokens = 0;
			this.editBox2.MinTokens = 0;
			this.editBox2.Name = "editBox2";
			this.editBox2.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.ResetValue;
			this.editBox2.OriginalTextOnEnter = false;
			this.editBox2.RangeMax = 0;
			this.editBox2.RangeMin = 0;
			this.editBox2.RememberCorrect = true;
			this.editBox2.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Off;
			this.editBox2.RoundingIncrement = 0.01;
			this.editBox2.Separator = ".";
			this.editBox2.Tag = "UC_SectionDim";
			this.editBox2.TextBoxMode = false;
			this.editBox2.SelectedIndexChanged += new System.EventHandler(this.editBox2_SelectedIndexChanged);
			this.editBox2.TextChanged += new System.EventHandler(this.editBox2_TextChanged);
			// 
			// editBox1
			// 
			this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox1.CorrectValue = "";
			this.editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.RealNumber;
			this.editBox1.Epsilon = 0;
			this.editBox1.InvalidCharacters = "";
			resources.ApplyResources(this.editBox1, "editBox1");
			this.editBox1.Name = "editBox1";
			this.editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetValue;
			this.editBox1.RangeMax = 0;
			this.editBox1.RangeMin = 0;
			this.editBox1.RememberCorrect = false;
			this.editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Off;
			this.editBox1.RoundingIncrement = 0.01;
			this.editBox1.Separator = ".";
			this.editBox1.Tag = "UC_SectionDiam";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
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
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// comboBox4
			// 
			this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox4, "comboBox4");
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox1, "comboBox1");
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox2, "comboBox2");
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.GB_RENF_4.Controls.Add(this.rdoTiesUpToBeam);
			this.GB_RENF_4.Controls.Add(this.rdoTiesUpToSlab);
			this.GB_RENF_4.Controls.Add(this.chkRnfUpToBeam);
			this.GB_RENF_4.Controls.Add(this.chkSpiral);
			this.GB_RENF_4.Controls.Add(this.editBox7);
			this.GB_RENF_4.Controls.Add(this.editBox6);
			this.GB_RENF_4.Controls.Add(this.editBox5);
			this.GB_RENF_4.Controls.Add(this.editBox4);
			this.GB_RENF_4.Controls.Add(this.label28);
			this.GB_RENF_4.Controls.Add(this.label27);
			this.GB_RENF_4.Controls.Add(this.label26);
			this.GB_RENF_4.Controls.Add(this.label25);
			this.GB_RENF_4.Controls.Add(this.label24);
			this.GB_RENF_4.Controls.Add(this.label23);
			this.GB_RENF_4.Controls.Add(this.label22);
			this.GB_RENF_4.Controls.Add(this.label21);
			this.GB_RENF_4.Controls.Add(this.label20);
			this.GB_RENF_4.Controls.Add(this.label11);
			this.GB_RENF_4.Controls.Add(this.label10);
			this.GB_RENF_4.Controls.Add(this.label9);
			this.GB_RENF_4.Controls.Add(this.comboBoxImage2);
			this.GB_RENF_4.Controls.Add(this.label2);
			resources.ApplyResources(this.GB_RENF_4, "groupBox2");
			this.GB_RENF_4.Name = "groupBox2";
			this.GB_RENF_4.TabStop = false;
			this.GB_RENF_4.Enter += new System.EventHandler(this.GB_RENF_4_Enter);
			// 
			// rdoTiesUpToBeam
			// 
			resources.ApplyResources(this.rdoTiesUpToBeam, "rdoTiesUpToBeam");
			this.rdoTiesUpToBeam.BackColor = System.Drawing.Color.Transparent;
			this.rdoTiesUpToBeam.Name = "rdoTiesUpToBeam";
			this.rdoTiesUpToBeam.TabStop = true;
			this.rdoTiesUpToBeam.UseVisualStyleBackColor = false;
			// 
			// rdoTiesUpToSlab
			// 
			resources.ApplyResources(this.rdoTiesUpToSlab, "rdoTiesUpToSlab");
			this.rdoTiesUpToSlab.BackColor = System.Drawing.Color.Transparent;
			this.rdoTiesUpToSlab.Name = "rdoTiesUpToSlab";
			this.rdoTiesUpToSlab.TabStop = true;
			this.rdoTiesUpToSlab.UseVisualStyleBackColor = false;
			// 
			// chkRnfUpToBeam
			// 
			resources.ApplyResources(this.chkRnfUpToBeam, "chkRnfUpToBeam");
			this.chkRnfUpToBeam.Name = "chkRnfUpToBeam";
			this.chkRnfUpToBeam.UseVisualStyleBackColor = true;
			this.chkRnfUpToBeam.CheckedChanged += new System.EventHandler(this.chkRnfUpToBeam_CheckedChanged);
			// 
			// chkSpiral
			// 
			resources.ApplyResources(this.chkSpiral, "chkSpiral");
			this.chkSpiral.Name = "chkSpiral";
			this.chkSpiral.UseVisualStyleBackColor = true;
			// 
			// editBox7
			// 
			this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox7.CorrectValue = "";
			this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.RealNumber;
			this.editBox7.Epsilon = 0;
			this.editBox7.InvalidCharacters = "";
			resources.ApplyResources(this.editBox7, "editBox7");
			this.editBox7.Name = "editBox7";
			this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetValuePreviousErrors;
			this.editBox7.RangeMax = 0;
			this.editBox7.RangeMin = 0;
			this.editBox7.RememberCorrect = true;
			this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Off;
			this.editBox7.RoundingIncrement = 0.01;
			this.editBox7.Separator = ".";
			this.editBox7.Tag = "UC_StructureDim";
			this.editBox7.TextChanged += new System.EventHandler(this.editBox7_TextChanged);
			// 
			// editBox6
			// 
			this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox6.CorrectValue = "";
			this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.RealNumber;
			this.editBox6.Epsilon = 0;
			this.editBox6.InvalidCharacters = "";
			resources.ApplyResources(this.editBox6, "editBox6");
			this.editBox6.Name = "editBox6";
			this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetValuePreviousErrors;
			this.editBox6.RangeMax = 0;
			this.editBox6.RangeMin = 0;
			this.editBox6.RememberCorrect = true;
			this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Off;
			this.editBox6.RoundingIncrement = 0.01;
			this.editBox6.Separator = ".";
			this.editBox6.Tag = "UC_SectionDim";
			// 
			// editBox5
			// 
			this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox5.CorrectValue = "";
			this.editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.RealNumber;
			resources.ApplyResources(this.editBox5, "editBox5");
			this.editBox5.Epsilon = 0;
			this.editBox5.InvalidCharacters = "";
			this.editBox5.Name = "editBox5";
			this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetValue;
			this.editBox5.RangeMax = 0;
			this.editBox5.RangeMin = 0;
			this.editBox5.RememberCorrect = true;
			this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Off;
			this.editBox5.RoundingIncrement = 0.01;
			this.editBox5.Separator = ".";
			this.editBox5.Tag = "UC_StructureDim";
			// 
			// editBox4
			// 
			this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox4.CorrectValue = "";
			this.editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.RealNumber;
			this.editBox4.Epsilon = 0;
			this.editBox4.InvalidCharacters = "";
			resources.ApplyResources(this.editBox4, "editBox4");
			this.editBox4.Name = "editBox4";
			this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ResetValue;
			this.editBox4.RangeMax = 0;
			this.editBox4.RangeMin = 0;
			this.editBox4.RememberCorrect = true;
			this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Off;
			this.editBox4.RoundingIncrement = 0.01;
			this.editBox4.Separator = ".";
			this.editBox4.Tag = "UC_SectionDim";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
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
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// comboBoxImage2
			// 
			this.comboBoxImage2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImage2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxImage2, "comboBoxImage2");
			this.comboBoxImage2.Name = "comboBoxImage2";
			this.comboBoxImage2.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage2_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			resources.ApplyResources(this.imageList2, "imageList2");
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.GB_RENF_4);
			this.Controls.Add(this.GB_RENF_5);
			this.Name = "UserControlStirrup";
			this.GB_RENF_5.ResumeLayout(false);
			this.GB_RENF_5.PerformLayout();
			this.GB_RENF_4.ResumeLayout(false);
			this.GB_RENF_4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
