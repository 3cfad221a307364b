/*
 * A Windows Forms panel that edits the mesh part of the wall reinforcement settings held by the
 * owning extension. LoadSettings must run first: it fetches the shared settings object, binds nine
 * edit boxes to a unit binder by slot, fills the combos, clamps stored indexes and pushes stored
 * values into the controls. Combo and check box handlers keep four selection fields current, and
 * SaveSettings writes those fields plus the edit box and up-down values back into the same
 * settings object. UpdateSpacingLimits reads a dimension bar from another page and caps the two
 * up-down counts.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DReinfWall.Resources.Images;
using ItemComboBoxes;
using WallReinforcement.Extension;
using ImageComboBoxes;
using SectionDimensionsPanel;
using WallReinforcement;
using UnitBinding;
using DisplayModes;
using RebarSpecs;
using App.FormControls;
using RebarData2;
using App.Modes;
namespace WallStudControls
{
    /// <summary>
    /// Each public entry point casts base.ThisExtension to WallReinforcementExtension, so the cast
    /// throws if the control is hosted by any other extension.
    /// </summary>
    internal class StudPanelControl : REXExtensionControl
	{
		/// <summary>
		/// Index into comboBoxImage1 (three items). GetDistributionMode maps 0 to Primary, 1 to
		/// Secondary and anything else to Tertiary.
		/// </summary>
		private int distributionTypeIndex;
		/// <summary>
		/// Index into comboBoxImage2, which holds one item, so after loading it is 0 and GetEndMode
		/// returns Alternate.
		/// </summary>
		private int endTypeIndex;
		/// <summary>
		/// Current category. The handlers only overwrite it for a non-negative selection, so it
		/// survives the combo being cleared to -1 while the mesh is excluded.
		/// </summary>
		private RebarSpec rebarSpec;
		/// <summary>
		/// Current bar. Like rebarSpec, it is kept when the bar combo loses its selection, and it
		/// is passed back to FillBarCombo so the same bar is reselected when possible.
		/// </summary>
		private BarParameters barParameters;
		private ReinforcementSettingsData settingsData;
		/// <summary>
		/// Nine slots. 0 shows the category diameter, 1 and 2 show values from the dimension bar, 3
		/// and 4 show their products with the two counts, 5 and 6 hold the covers, 7 the value
		/// derived from GeomT, and 8 the spacing.
		/// </summary>
		private UnitBinder unitBinder;
		private IContainer components;
		private PictureBox pictureBox1;
		private GroupBox groupBox1;
		private Panel panel1;
		private Panel panel4;
		private Label label7;
		private Label label9;
		private EditBox editBox1;
		private Label label1;
		private Label label15;
		private Label label14;
		private ImageComboBox comboBoxImage2;
		private Label label13;
		private ItemComboBox comboBox2;
		private ItemComboBox comboBox1;
		private GroupBox groupBox2;
		private CheckBox checkBox1;
		private GroupBox groupBox3;
		private PictureBox pictureBox2;
		private Panel panel2;
		private Label label2;
		private EditBox editBox8;
		private ImageList imageList1;

		private NumericUpDown numericUpDown1;

		private Label label4;

		private EditBox editBox4;

		private EditBox editBox2;

		private Panel panel3;

		private EditBox editBox5;

		private EditBox editBox3;

		private NumericUpDown numericUpDown2;

		private Label label10;

		private Label label12;

		private Label label16;

		private EditBox editBox9;

		private Label label17;

		private ImageComboBox comboBoxImage1;

		private ImageList imageList2;

		private Label label23;

		private Label label22;

		private Label label21;

		private Label label5;

		private Label label25;

		private Label label24;

		private Label label6;

		private Label label30;

		private Label label26;

		private Panel panel6;

		private EditBox editBox7;

		private Panel panel5;

		private EditBox editBox6;
		/// <summary>
		/// Only builds the designer controls; no settings data exists until LoadSettings runs.
		/// </summary>
		public StudPanelControl(REXExtension Ext) : base(Ext)
		{
			this.InitializeComponent();
		}
		public void RegisterControl()
		{
			WallReinforcementExtension extension = (WallReinforcementExtension)base.ThisExtension;
			FormControls2.LocalizeUserControl(extension, this);
		}
		public void LoadSettings()
		{
			WallReinforcementExtension extension = (WallReinforcementExtension)base.ThisExtension;
			this.settingsData = extension.WallData();
			// The slot count of 9 matches the nine BindEditBoxAtIndex calls below.
			this.unitBinder = new UnitBinder(extension, 9, extension.ThisApplication.Context2.Product.Type);
			ReinforcementSettingsData.MeshParameters mesh = this.settingsData.Mesh;
			this.unitBinder.BindEditBoxAtIndex(0, this.editBox1);
			this.unitBinder.BindEditBoxAtIndex(1, this.editBox2);
			this.unitBinder.BindEditBoxAtIndex(2, this.editBox3);
			this.unitBinder.BindEditBoxAtIndex(3, this.editBox4);
			this.unitBinder.BindEditBoxAtIndex(4, this.editBox5);
			this.unitBinder.BindEditBoxAtIndex(5, this.editBox6);
			this.unitBinder.BindEditBoxAtIndex(6, this.editBox7);
			this.unitBinder.BindEditBoxAtIndex(7, this.editBox8);
			this.unitBinder.BindEditBoxAtIndex(8, this.editBox9);
			// The combos must be filled before the clamps below, because those clamps compare
			// against the image combos' item counts, which are zero until this call.
			this.InitializeCombos();
			this.InitializeCoverValues();
			this.distributionTypeIndex = mesh.TypeIndex;
			this.endTypeIndex = mesh.SubTypeIndex;
			if (this.distributionTypeIndex >= this.comboBoxImage1.Items.Count || this.distributionTypeIndex < 0)
			{
				this.distributionTypeIndex = 0;
			}
			if (this.endTypeIndex >= this.comboBoxImage2.Items.Count || this.endTypeIndex < 0)
			{
				this.endTypeIndex = 0;
			}
			mesh.TypeIndex = this.distributionTypeIndex;
			mesh.SubTypeIndex = this.endTypeIndex;
			this.rebarSpec = mesh.Category;
			this.barParameters = mesh.Bar;
			if (this.comboBox1.Items.Count > 0)
			{
				this.comboBox1.SelectItem(this.rebarSpec);
			}
			if (this.comboBoxImage1.Items.Count > 0)
			{
				// Assigning SelectedIndex after the Items.Clear in InitializeCombos changes it
				// from -1, so the handler runs and updates the panels, end controls and picture.
				this.comboBoxImage1.SelectedIndex = this.distributionTypeIndex;
			}
			if (this.comboBoxImage2.Items.Count > 0)
			{
				this.comboBoxImage2.SelectedIndex = this.endTypeIndex;
			}
			// CheckedChanged fires only on a change. Forcing true first means a stored false
			// always produces a true-to-false transition, which runs EnableStudControls(false)
			// even after an earlier load left the box unchecked.
			this.checkBox1.Checked = true;
			this.checkBox1.Checked = mesh.IsEnabled;
		}
		public void SaveSettings()
		{
			// Before LoadSettings both fields are null, so the call writes nothing.
			if (this.settingsData != null && this.unitBinder != null)
			{
				this.settingsData.Mesh.TypeIndex = this.distributionTypeIndex;
				this.settingsData.Mesh.SubTypeIndex = this.endTypeIndex;
				// Category and bar are saved as positions recomputed from the current objects,
				// while the two type indexes are saved as raw combo indexes.
				this.settingsData.Mesh.CategoryIndex = this.GetSpecIndex();
				this.settingsData.Mesh.BarIndex = this.GetBarIndex();
				this.settingsData.Mesh.LayersX = (int)this.numericUpDown1.Value;
				this.settingsData.Mesh.LayersY = (int)this.numericUpDown2.Value;
				// Slots 5 to 8 are read in base units, not in the units shown on screen.
				this.settingsData.Mesh.MeshCoverX = this.unitBinder.GetBaseValueByIndex(5);
				this.settingsData.Mesh.MeshCoverY = this.unitBinder.GetBaseValueByIndex(6);
				this.settingsData.Mesh.Offset = this.unitBinder.GetBaseValueByIndex(7);
				this.settingsData.Mesh.MeshSpacing = this.unitBinder.GetBaseValueByIndex(8);
				this.settingsData.Mesh.IsEnabled = this.checkBox1.Checked;
				this.settingsData.Mesh.Display = this.GetDistributionMode();
				this.settingsData.Mesh.Mode = this.GetEndMode();
				this.settingsData.Mesh.Bar = this.barParameters;
				this.settingsData.Mesh.Category = this.rebarSpec;
				// Requires rebarSpec and barParameters to be set, because both are dereferenced
				// here.
				this.settingsData.Mesh.CategoryName = this.rebarSpec.GetFamilyName();
				this.settingsData.Mesh.BarName = this.barParameters.Material.Name();
			}
		}
		private DisplayMode GetDistributionMode()
		{
			if (this.distributionTypeIndex == 0)
			{
				return DisplayMode.Primary;
			}
			if (this.distributionTypeIndex == 1)
			{
				return DisplayMode.Secondary;
			}
			return DisplayMode.Tertiary;
		}
		private ModeKind GetEndMode()
		{
			if (this.endTypeIndex == 0)
			{
				return ModeKind.Alternate;
			}
			return ModeKind.Standard;
		}
		/// <summary>
		/// Position of the current bar within the current category's items.
		/// </summary>
		private int GetBarIndex()
		{
			return this.rebarSpec.IndexOf(this.barParameters);
		}
		/// <summary>
		/// Position of the current category among the settings' unit categories.
		/// </summary>
		private int GetSpecIndex()
		{
			return this.settingsData.Units.IndexOfCategory(this.rebarSpec);
		}
		/// <summary>
		/// Requires LoadSettings to have run, because it uses settingsData and unitBinder.
		/// </summary>
		public void UpdateSpacingLimits()
		{
			WallReinforcementExtension extension = (WallReinforcementExtension)base.ThisExtension;
			SectionDimensionBar dimensionBar = extension.GetDistributionPage();
			double dimension = dimensionBar.GetActiveDimension();
			// Example: GeomT 0.30 and an active dimension of 0.05 give 0.30 - 2 × 0.05 = 0.20,
			// which is shown in slot 7.
			double length = this.settingsData.WallGeometry.GeomT - dimension * 2.0;
			this.unitBinder.SetDisplayValueByIndex(7, length);
			this.unitBinder.SetDisplayValueByIndex(1, dimensionBar.GetOffsetValue());
			this.unitBinder.SetDisplayValueByIndex(2, dimensionBar.GetPitchDiameterValue());
			// Example: GeomH 3.0 divided by an offset of 0.2 gives 15 rows. In Primary mode that
			// becomes 14, and any current value above 14 is lowered to 14.
			int maxRows = (int)(this.settingsData.WallGeometry.GeomH / dimensionBar.GetOffsetValue());
			int maxColumns = (int)(this.settingsData.WallGeometry.GeomL / dimensionBar.GetPitchDiameterValue());
			// The Primary pattern works in pairs, so its limits are rounded down to an even
			// number. No limit is allowed below the control's current Minimum.
			if (this.GetDistributionMode() == DisplayMode.Primary)
			{
				maxRows -= maxRows % 2;
				maxColumns -= maxColumns % 2;
			}
			maxRows = Math.Max(maxRows, (int)this.numericUpDown1.Minimum);
			maxColumns = Math.Max(maxColumns, (int)this.numericUpDown2.Minimum);
			if (this.numericUpDown1.Value > maxRows)
			{
				this.numericUpDown1.Value = maxRows;
			}
			if (this.numericUpDown2.Value > maxColumns)
			{
				this.numericUpDown2.Value = maxColumns;
			}
			this.numericUpDown1.Maximum = maxRows;
			this.numericUpDown2.Maximum = maxColumns;
			// Slots 1 and 2 and possibly the counts have just changed, so the products in slots 3
			// and 4 are recomputed.
			this.UpdateTotals();
		}
		public void SetIncludeEnabled(bool enabled)
		{
			// Disabling also unchecks the box, which runs EnableStudControls(false). Enabling only
			// makes the box clickable again and keeps its current state.
			if (!enabled)
			{
				this.checkBox1.Checked = enabled;
			}
			this.checkBox1.Enabled = enabled;
		}
		public bool IsIncluded()
		{
			return this.checkBox1.Checked;
		}
		public void ClearIncluded(bool value)
		{
			// If the box was checked, CheckedChanged fires and disables the stud controls.
			this.checkBox1.Checked = false;
		}
		private void InitializeCoverValues()
		{
			ReinforcementSettingsData.MeshParameters mesh = this.settingsData.Mesh;
			this.unitBinder.SetMaxDisplayRangeByIndex(5, true, mesh.MaxCoverX());
			this.unitBinder.SetMaxDisplayRangeByIndex(6, true, mesh.MaxCoverY());
			this.unitBinder.SetMinDisplayRangeByIndex(5, true, mesh.MinCoverX());
			this.unitBinder.SetMinDisplayRangeByIndex(6, true, mesh.MinCoverY());
			this.unitBinder.SetDisplayValueByIndex(5, mesh.MeshCoverX);
			this.unitBinder.SetDisplayValueByIndex(6, mesh.MeshCoverY);
			this.unitBinder.SetDisplayValueByIndex(8, mesh.MeshSpacing);
			this.unitBinder.SetMinDisplayRangeByIndex(8, true, 0.0);
			// A stored count of 0, or one above the control's current Maximum, is reset to 2
			// before it is assigned.
			if (mesh.LayersX == 0 || mesh.LayersX > this.numericUpDown1.Maximum)
			{
				mesh.LayersX = 2;
			}
			if (mesh.LayersY == 0 || mesh.LayersY > this.numericUpDown2.Maximum)
			{
				mesh.LayersY = 2;
			}
			// Assigning Value raises ValueChanged when the value differs, which recomputes the
			// totals.
			this.numericUpDown1.Value = this.settingsData.Mesh.LayersX;
			this.numericUpDown2.Value = this.settingsData.Mesh.LayersY;
		}
		private void InitializeCombos()
		{
			// Clearing first lets LoadSettings run again without duplicating images or items. Each
			// ImageComboItem number is the position of its bitmap in the matching image list:
			// three for distribution and one for end type.
			this.imageList1.Images.Clear();
			this.imageList2.Images.Clear();
			this.imageList1.Images.Add(Images.ComboTypeDistStud1Bitmap());
			this.imageList1.Images.Add(Images.ComboTypeDistStud2Bitmap());
			this.imageList1.Images.Add(Images.ComboTypeDistStud3Bitmap());
			this.imageList2.Images.Add(Images.ComboStud1Bitmap());
			this.comboBoxImage1.Items.Clear();
			this.comboBoxImage2.Items.Clear();
			this.comboBoxImage1.SetImageList(this.imageList1);
			this.comboBoxImage2.SetImageList(this.imageList2);
			this.comboBoxImage1.Items.Add(new ImageComboItem(0));
			this.comboBoxImage1.Items.Add(new ImageComboItem(1));
			this.comboBoxImage1.Items.Add(new ImageComboItem(2));
			this.comboBoxImage2.Items.Add(new ImageComboItem(0));
			this.comboBox1.Items.Clear();
			this.comboBox2.Items.Clear();
			// These edit boxes and the bar combo only display derived values, so they start
			// disabled.
			this.editBox1.Enabled = false;
			this.editBox2.Enabled = false;
			this.editBox3.Enabled = false;
			this.editBox4.Enabled = false;
			this.editBox5.Enabled = false;
			this.comboBox2.Enabled = false;
			this.comboBox2.BackColor = SystemColors.Window;
			ReadOnlyCollection<RebarSpec> specs = this.settingsData.Units.GetCategories();
			// The bar combo is filled later, from the comboBox1 handler, once a category is
			// selected.
			this.comboBox1.AddRebarSpecs(specs);
		}
		/// <summary>
		/// Clears barCombo and, when a category is selected and categories exist, loads that
		/// category's bars and shows its diameter in the given binder slot. It selects selectedBar
		/// if present and otherwise the first bar. With no categories, it shows a diameter of 0 and
		/// leaves the combo empty. With no selected category, the diameter slot is left untouched.
		/// </summary>
		private void FillBarCombo(ItemComboBox specCombo, ItemComboBox barCombo, BarParameters selectedBar, int index)
		{
			RebarSpec spec = specCombo.GetSelectedItem() as RebarSpec;
			barCombo.Items.Clear();
			if (spec != null)
			{
				double diameter = 0.0;
				if (this.settingsData.Units.CategoryCount() > 0)
				{
					diameter = spec.GetDiameter();
					barCombo.AddBars(spec.GetItems());
				}
				this.unitBinder.SetDisplayValueByIndex(index, diameter);
				if (selectedBar != null && barCombo.Items.Count > 0)
				{
					barCombo.SelectItem(selectedBar);
				}
				if (barCombo.GetSelectedItem() == null && barCombo.Items.Count > 0)
				{
					barCombo.SelectedIndex = 0;
				}
			}
		}
		private void EnableStudControls(bool enabled)
		{
			// Both group boxes are toggled as a whole, so editBox2 to editBox5 are forced back to
			// disabled afterwards because they only show derived values.
			FormControls2.SetControlsEnabled(this.groupBox1.Controls, enabled);
			FormControls2.SetControlsEnabled(this.groupBox3.Controls, enabled);
			this.editBox2.Enabled = false;
			this.editBox3.Enabled = false;
			this.editBox4.Enabled = false;
			this.editBox5.Enabled = false;
			if (enabled)
			{
				// Re-enabling restores the selections from the stored fields, which were kept
				// while the combos sat at -1.
				if (this.comboBox1.Items.Count > 0)
				{
					this.comboBox1.SelectItem(this.rebarSpec);
				}
				if (this.comboBoxImage1.Items.Count > 0)
				{
					this.comboBoxImage1.SelectedIndex = this.distributionTypeIndex;
				}
				if (this.comboBoxImage2.Items.Count > 0)
				{
					this.comboBoxImage2.SelectedIndex = this.endTypeIndex;
				}
				this.editBox2.OnDisableAction = EditBox.EOnDisable.Nothing;
				this.editBox3.OnDisableAction = EditBox.EOnDisable.Nothing;
				this.editBox4.OnDisableAction = EditBox.EOnDisable.Nothing;
				this.editBox5.OnDisableAction = EditBox.EOnDisable.Nothing;
				return;
			}
			// Setting -1 fires the handlers, but they skip negative indexes and leave the stored
			// selection fields unchanged. The comboBox1 handler still empties the bar combo.
			this.comboBox1.SelectedIndex = -1;
			this.comboBoxImage1.SelectedIndex = -1;
			this.comboBoxImage2.SelectedIndex = -1;
			this.editBox2.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox3.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox4.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox5.OnDisableAction = EditBox.EOnDisable.Empty;
		}
		private void UpdateEndControls()
		{
			// Only the Alternate end type changes anything here. It enables panel2 but keeps
			// editBox8 disabled.
			if (this.GetEndMode() == ModeKind.Alternate)
			{
				FormControls2.SetControlsEnabled(this.panel2.Controls, true);
				this.editBox8.OnDisableAction = EditBox.EOnDisable.Nothing;
				this.editBox8.Enabled = false;
			}
		}
		private void UpdateTotals()
		{
			// Example: slot 1 at 0.2 with a count of 4 shows 0.8 in slot 3.
			double rowTotal = this.unitBinder.GetBaseValueByIndex(1);
			double columnTotal = this.unitBinder.GetBaseValueByIndex(2);
			rowTotal *= (int)this.numericUpDown1.Value;
			columnTotal *= (int)this.numericUpDown2.Value;
			this.unitBinder.SetDisplayValueByIndex(3, rowTotal);
			this.unitBinder.SetDisplayValueByIndex(4, columnTotal);
		}
		private void UpdateDistributionPanels()
		{
			this.panel3.Visible = false;
			this.panel4.Visible = false;
			this.panel5.Visible = false;
			this.panel6.Visible = false;
			// In Primary mode the counts step by 2 and are rounded down to even numbers, never
			// below 2. For example, 5 becomes 4 and 1 becomes 2. Tertiary mode leaves Minimum and
			// Increment as the previous mode set them.
			if (this.GetDistributionMode() == DisplayMode.Primary)
			{
				this.panel3.Visible = true;
				this.panel4.Visible = true;
				this.numericUpDown1.Increment = 2m;
				this.numericUpDown2.Increment = 2m;
				int pairs = (int)(this.numericUpDown1.Value / 2m);
				if (pairs == 0)
				{
					pairs = 1;
				}
				this.numericUpDown1.Value = pairs * 2;
				pairs = (int)(this.numericUpDown2.Value / 2m);
				if (pairs == 0)
				{
					pairs = 1;
				}
				this.numericUpDown2.Value = pairs * 2;
				this.numericUpDown1.Minimum = 2m;
				this.numericUpDown2.Minimum = 2m;
				return;
			}
			if (this.GetDistributionMode() == DisplayMode.Secondary)
			{
				this.panel3.Visible = true;
				this.panel4.Visible = true;
				this.numericUpDown1.Minimum = 1m;
				this.numericUpDown2.Minimum = 1m;
				this.numericUpDown1.Increment = 1m;
				this.numericUpDown2.Increment = 1m;
				return;
			}
			this.panel5.Visible = true;
			this.panel6.Visible = true;
		}
		private void UpdatePicture()
		{
			// Picks one of six bitmaps, depending on whether the wall has any openings and on the
			// distribution mode.
			if (this.settingsData.WallGeometry.NumberOpening == 0)
			{
				if (this.GetDistributionMode() == DisplayMode.Primary)
				{
					this.pictureBox1.BackgroundImage = Images.BarsMainStud1Bitmap();
					return;
				}
				if (this.GetDistributionMode() == DisplayMode.Secondary)
				{
					this.pictureBox1.BackgroundImage = Images.BarsMainStud2Bitmap();
					return;
				}
				this.pictureBox1.BackgroundImage = Images.BarsMainStud3Bitmap();
				return;
			}
			else
			{
				if (this.GetDistributionMode() == DisplayMode.Primary)
				{
					this.pictureBox1.BackgroundImage = Images.BarsMainOpenStud1Bitmap();
					return;
				}
				if (this.GetDistributionMode() == DisplayMode.Secondary)
				{
					this.pictureBox1.BackgroundImage = Images.BarsMainOpenStud2Bitmap();
					return;
				}
				this.pictureBox1.BackgroundImage = Images.BarsMainOpenStud3Bitmap();
				return;
			}
		}
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableStudControls(this.checkBox1.Checked);
		}
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBox1.SelectedIndex >= 0)
			{
				this.rebarSpec = (this.comboBox1.GetSelectedItem() as RebarSpec);
			}
			// Runs even for a negative index, so clearing the category also empties the bar combo.
			// Slot 0 receives the diameter.
			this.FillBarCombo(this.comboBox1, this.comboBox2, this.barParameters, 0);
		}
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBox2.SelectedIndex >= 0)
			{
				this.barParameters = (this.comboBox2.GetSelectedItem() as BarParameters);
			}
		}
		private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxImage1.SelectedIndex >= 0)
			{
				this.distributionTypeIndex = this.comboBoxImage1.SelectedIndex;
				// The panels and the count limits are updated before the end controls and the
				// picture.
				this.UpdateDistributionPanels();
				this.UpdateEndControls();
				this.UpdatePicture();
			}
		}
		private void comboBoxImage2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxImage2.SelectedIndex >= 0)
			{
				this.endTypeIndex = this.comboBoxImage2.SelectedIndex;
				this.UpdateEndControls();
			}
		}
		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateTotals();
		}
		private void numericUpDown2_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateTotals();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds and lays out the child controls and wires the event handlers. The check box
		/// starts checked and both counts start at 1 with a minimum of 1, so the first LoadSettings
		/// call overrides these values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StudPanelControl));
			this.groupBox1 = new GroupBox();
			this.panel6 = new Panel();
			this.editBox7 = new EditBox();
			this.label30 = new Label();
			this.panel5 = new Panel();
			this.editBox6 = new EditBox();
			this.label17 = new Label();
			this.comboBoxImage1 = new ImageComboBox();
			this.panel3 = new Panel();
			this.label26 = new Label();
			this.label25 = new Label();
			this.label24 = new Label();
			this.label6 = new Label();
			this.editBox5 = new EditBox();
			this.numericUpDown2 = new NumericUpDown();
			this.editBox3 = new EditBox();
			this.label5 = new Label();
			this.panel4 = new Panel();
			this.label23 = new Label();
			this.label22 = new Label();
			this.label21 = new Label();
			this.editBox4 = new EditBox();
			this.label4 = new Label();
			this.numericUpDown1 = new NumericUpDown();
			this.editBox2 = new EditBox();
			this.label10 = new Label();
			this.panel1 = new Panel();
			this.editBox1 = new EditBox();
			this.label15 = new Label();
			this.label14 = new Label();
			this.label13 = new Label();
			this.comboBox2 = new ItemComboBox();
			this.comboBox1 = new ItemComboBox();
			this.label7 = new Label();
			this.label9 = new Label();
			this.label12 = new Label();
			this.comboBoxImage2 = new ImageComboBox();
			this.label1 = new Label();
			this.groupBox2 = new GroupBox();
			this.checkBox1 = new CheckBox();
			this.groupBox3 = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.panel2 = new Panel();
			this.label16 = new Label();
			this.editBox9 = new EditBox();
			this.label2 = new Label();
			this.editBox8 = new EditBox();
			this.imageList1 = new ImageList(this.components);
			this.pictureBox1 = new PictureBox();
			this.imageList2 = new ImageList(this.components);
			this.groupBox1.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			((ISupportInitialize)this.numericUpDown2).BeginInit();
			this.panel4.SuspendLayout();
			((ISupportInitialize)this.numericUpDown1).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.panel6);
			this.groupBox1.Controls.Add(this.label30);
			this.groupBox1.Controls.Add(this.panel5);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.comboBoxImage1);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label12);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.panel6.Controls.Add(this.editBox7);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			this.editBox7.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox7.ColorBackgroundStandard = SystemColors.Window;
			this.editBox7.CorrectValue = "";
			this.editBox7.DataType = EditBox.EControlType.Simple;
			this.editBox7.Epsilon = 0.0;
			this.editBox7.InvalidCharacters = "";
			resources.ApplyResources(this.editBox7, "editBox7");
			this.editBox7.Name = "editBox7";
			this.editBox7.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox7.RangeMax = 0.0;
			this.editBox7.RangeMin = 0.0;
			this.editBox7.RememberCorrect = false;
			this.editBox7.RoundingFractional = EFractialRound.Fraction4;
			this.editBox7.RoundingIncrement = 0.01;
			this.editBox7.Separator = ".";
			this.editBox7.Tag = "UC_SectionDim";
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			this.panel5.Controls.Add(this.editBox6);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			this.editBox6.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox6.ColorBackgroundStandard = SystemColors.Window;
			this.editBox6.CorrectValue = "";
			this.editBox6.DataType = EditBox.EControlType.Simple;
			this.editBox6.Epsilon = 0.0;
			this.editBox6.InvalidCharacters = "";
			resources.ApplyResources(this.editBox6, "editBox6");
			this.editBox6.Name = "editBox6";
			this.editBox6.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox6.RangeMax = 0.0;
			this.editBox6.RangeMin = 0.0;
			this.editBox6.RememberCorrect = false;
			this.editBox6.RoundingFractional = EFractialRound.Fraction4;
			this.editBox6.RoundingIncrement = 0.01;
			this.editBox6.Separator = ".";
			this.editBox6.Tag = "UC_SectionDim";
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			this.comboBoxImage1.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxImage1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxImage1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
			this.comboBoxImage1.Name = "comboBoxImage1";
			this.comboBoxImage1.SelectedIndexChanged += this.comboBoxImage1_SelectedIndexChanged;
			this.panel3.Controls.Add(this.label26);
			this.panel3.Controls.Add(this.label25);
			this.panel3.Controls.Add(this.label24);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.editBox5);
			this.panel3.Controls.Add(this.numericUpDown2);
			this.panel3.Controls.Add(this.editBox3);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.editBox5.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox5.ColorBackgroundStandard = SystemColors.Window;
			this.editBox5.CorrectValue = "";
			this.editBox5.DataType = EditBox.EControlType.Simple;
			this.editBox5.Epsilon = 0.0;
			this.editBox5.InvalidCharacters = "";
			resources.ApplyResources(this.editBox5, "editBox5");
			this.editBox5.Name = "editBox5";
			this.editBox5.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox5.RangeMax = 0.0;
			this.editBox5.RangeMin = 0.0;
			this.editBox5.RememberCorrect = false;
			this.editBox5.RoundingFractional = EFractialRound.Fraction4;
			this.editBox5.RoundingIncrement = 0.01;
			this.editBox5.Separator = ".";
			this.editBox5.Tag = "UC_SectionDim";
			resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
			this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown2.ValueChanged += this.numericUpDown2_ValueChanged;
			this.editBox3.BackColor = SystemColors.InactiveCaptionText;
			this.editBox3.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox3.ColorBackgroundStandard = SystemColors.Control;
			this.editBox3.CorrectValue = "";
			this.editBox3.DataType = EditBox.EControlType.Simple;
			this.editBox3.Epsilon = 0.0;
			this.editBox3.InvalidCharacters = "";
			resources.ApplyResources(this.editBox3, "editBox3");
			this.editBox3.Name = "editBox3";
			this.editBox3.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox3.RangeMax = 0.0;
			this.editBox3.RangeMin = 0.0;
			this.editBox3.RememberCorrect = false;
			this.editBox3.RoundingFractional = EFractialRound.Fraction4;
			this.editBox3.RoundingIncrement = 0.01;
			this.editBox3.Separator = ".";
			this.editBox3.Tag = "UC_SectionDim";
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.panel4.Controls.Add(this.label23);
			this.panel4.Controls.Add(this.label22);
			this.panel4.Controls.Add(this.label21);
			this.panel4.Controls.Add(this.editBox4);
			this.panel4.Controls.Add(this.label4);
			this.panel4.Controls.Add(this.numericUpDown1);
			this.panel4.Controls.Add(this.editBox2);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			this.editBox4.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox4.ColorBackgroundStandard = SystemColors.Window;
			this.editBox4.CorrectValue = "";
			this.editBox4.DataType = EditBox.EControlType.Simple;
			this.editBox4.Epsilon = 0.0;
			this.editBox4.InvalidCharacters = "";
			resources.ApplyResources(this.editBox4, "editBox4");
			this.editBox4.Name = "editBox4";
			this.editBox4.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox4.RangeMax = 0.0;
			this.editBox4.RangeMin = 0.0;
			this.editBox4.RememberCorrect = false;
			this.editBox4.RoundingFractional = EFractialRound.Fraction4;
			this.editBox4.RoundingIncrement = 0.01;
			this.editBox4.Separator = ".";
			this.editBox4.Tag = "UC_SectionDim";
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
			this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown1.ValueChanged += this.numericUpDown1_ValueChanged;
			this.editBox2.BackColor = SystemColors.Control;
			this.editBox2.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox2.ColorBackgroundStandard = SystemColors.Control;
			this.editBox2.CorrectValue = "";
			this.editBox2.DataType = EditBox.EControlType.Simple;
			this.editBox2.Epsilon = 0.0;
			this.editBox2.InvalidCharacters = "";
			resources.ApplyResources(this.editBox2, "editBox2");
			this.editBox2.Name = "editBox2";
			this.editBox2.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox2.RangeMax = 0.0;
			this.editBox2.RangeMin = 0.0;
			this.editBox2.RememberCorrect = false;
			this.editBox2.RoundingFractional = EFractialRound.Fraction4;
			this.editBox2.RoundingIncrement = 0.01;
			this.editBox2.Separator = ".";
			this.editBox2.Tag = "UC_SectionDim";
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.panel1.Controls.Add(this.editBox1);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.comboBox2);
			this.panel1.Controls.Add(this.comboBox1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.editBox1.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox1.ColorBackgroundStandard = SystemColors.Window;
			this.editBox1.CorrectValue = "";
			this.editBox1.DataType = EditBox.EControlType.Simple;
			resources.ApplyResources(this.editBox1, "editBox1");
			this.editBox1.Epsilon = 0.0;
			this.editBox1.InvalidCharacters = "";
			this.editBox1.Name = "editBox1";
			this.editBox1.OnDisableAction = EditBox.EOnDisable.Nothing;
			this.editBox1.RangeMax = 0.0;
			this.editBox1.RangeMin = 0.0;
			this.editBox1.RememberCorrect = false;
			this.editBox1.RoundingFractional = EFractialRound.Fraction4;
			this.editBox1.RoundingIncrement = 0.01;
			this.editBox1.Separator = ".";
			this.editBox1.Tag = "UC_SectionDiam";
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox2, "comboBox2");
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Tag = "N";
			this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox1, "comboBox1");
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += this.comboBox1_SelectedIndexChanged;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.comboBoxImage2.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxImage2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxImage2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxImage2, "comboBoxImage2");
			this.comboBoxImage2.Name = "comboBoxImage2";
			this.comboBoxImage2.SelectedIndexChanged += this.comboBoxImage2_SelectedIndexChanged;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.groupBox2.Controls.Add(this.checkBox1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = CheckState.Checked;
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += this.checkBox1_CheckedChanged;
			this.groupBox3.Controls.Add(this.pictureBox2);
			this.groupBox3.Controls.Add(this.panel2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.comboBoxImage2);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox2.Image = Images.Stud1Bitmap();
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.editBox9);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.editBox8);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			this.editBox9.BackColor = SystemColors.Window;
			this.editBox9.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox9.ColorBackgroundStandard = SystemColors.Window;
			this.editBox9.CorrectValue = "";
			this.editBox9.DataType = EditBox.EControlType.Simple;
			this.editBox9.Epsilon = 0.0;
			this.editBox9.InvalidCharacters = "";
			resources.ApplyResources(this.editBox9, "editBox9");
			this.editBox9.Name = "editBox9";
			this.editBox9.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox9.RangeMax = 0.0;
			this.editBox9.RangeMin = 0.0;
			this.editBox9.RememberCorrect = false;
			this.editBox9.RoundingFractional = EFractialRound.Fraction4;
			this.editBox9.RoundingIncrement = 0.01;
			this.editBox9.Separator = ".";
			this.editBox9.Tag = "UC_SectionDim";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.editBox8.BackColor = SystemColors.Window;
			this.editBox8.ColorBackgroundDisabled = SystemColors.Control;
			this.editBox8.ColorBackgroundStandard = SystemColors.Window;
			this.editBox8.CorrectValue = "";
			this.editBox8.DataType = EditBox.EControlType.Simple;
			this.editBox8.Epsilon = 0.0;
			this.editBox8.InvalidCharacters = "";
			resources.ApplyResources(this.editBox8, "editBox8");
			this.editBox8.Name = "editBox8";
			this.editBox8.OnDisableAction = EditBox.EOnDisable.Empty;
			this.editBox8.RangeMax = 0.0;
			this.editBox8.RangeMin = 0.0;
			this.editBox8.RememberCorrect = false;
			this.editBox8.RoundingFractional = EFractialRound.Fraction4;
			this.editBox8.RoundingIncrement = 0.01;
			this.editBox8.Separator = ".";
			this.editBox8.Tag = "UC_SectionDim";
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = Color.Transparent;
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList2, "imageList2");
			this.imageList2.TransparentColor = Color.Transparent;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.pictureBox1);
			base.Name = "UserControlStud";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((ISupportInitialize)this.numericUpDown2).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((ISupportInitialize)this.numericUpDown1).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox2).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
