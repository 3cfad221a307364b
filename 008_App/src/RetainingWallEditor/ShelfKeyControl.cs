/*
 * Lets the user pick the shelf and key reinforcement bars for a retaining wall. For each it offers
 * a bar group from the catalog, a material combo that only shows the chosen group's steel, a bar
 * type chosen as an image, and a spacing edit box. LoadSettings copies the wall data's Flange
 * values into the controls while isLoading is set, so the selection handlers do not react to these
 * programmatic changes. SaveSettings writes the values back. UpdateSpacingRanges reads data and
 * bindingHelper, which only LoadSettings assigns, so LoadSettings must run before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Controls.CREXEditbox;
using Drawing.Styles;
using ImageComboBoxes;

namespace RetainingWallEditor
{
	internal class ShelfKeyControl : REX.Common.REXExtensionControl
	{
		/// <summary>
		/// True only during LoadSettings, so the bar combo handlers leave shelfIndex, keyIndex and
		/// the material combos alone while items are filled and selected in code.
		/// </summary>
		private bool isLoading;
		private RetainingWallExtension extension;
		/// <summary>
		/// Assigned only in LoadSettings and null before it, which SaveSettings and the index
		/// getters check for.
		/// </summary>
		private WallData data;
		/// <summary>
		/// Created in LoadSettings with two slots: slot 0 is the shelf spacing box and slot 1 is
		/// the key spacing box.
		/// </summary>
		private BindingHelper bindingHelper;

		/// <summary>
		/// Catalog bar group index of the shelf bar. It equals the cboRnfShelf index because
		/// FillComboBoxes adds the groups to both bar combos in catalog order.
		/// </summary>
		private int shelfIndex;
		private int keyIndex;
	    private System.ComponentModel.IContainer components;
	    private System.Windows.Forms.PictureBox picRnfKey;
	    private System.Windows.Forms.GroupBox grpRnfShelf;
	    private System.Windows.Forms.Label lblRnfShelfSpacing;
	    private EditBox editRnfShelfSpacing;
        private System.Windows.Forms.Label lblRnfShelfMat;
        private System.Windows.Forms.Label lblRnfShelf;
        private System.Windows.Forms.ComboBox cboRnfShelfMat;
        private System.Windows.Forms.ComboBox cboRnfShelf;
	    private ImageComboBox cboimgRnfShelfType;
	    private System.Windows.Forms.Label lblRnfShelfType;
	    private System.Windows.Forms.GroupBox grpRnfKey;
	    private System.Windows.Forms.Label lblRnfKeySpacing;
	    private EditBox editRnfKeySpacing;
	    private System.Windows.Forms.Label lblRnfKeyMat;
	    private System.Windows.Forms.Label lblRnfKey;
	    private System.Windows.Forms.ComboBox cboRnfKeyMat;
	    private System.Windows.Forms.ComboBox cboRnfKey;
	    private ImageComboBox cboimgRnfKeyType;
	    private System.Windows.Forms.Label lblRnfKeyType;
	    private System.Windows.Forms.ImageList ilstShelfBarType;
	    private ImageList ilstKeyBarType;
	    private System.Windows.Forms.PictureBox picBall4;
	    private System.Windows.Forms.PictureBox pictureBox2;
	    private System.Windows.Forms.Label lblRnfShelfSpacingEq;
	    private System.Windows.Forms.Label lblRnfShelfSpacingSub;
	    private System.Windows.Forms.Label lblRnfKeySpacingEq;
	    private System.Windows.Forms.Label lblRnfKeySpacingSub;

		public ShelfKeyControl(REX.Common.REXExtension Ext)
			: base(Ext)
		{
			// ThisExtension comes from the base constructor, so it is cast and kept before the
			// designer controls are built.
			extension = (RetainingWallExtension)ThisExtension;

			InitializeComponent();
		}

        public void RegisterWithExtension()
		{
			// Control texts are applied first, then the spacing limits are recomputed from the
			// current bar choices.
			ControlStateHelper.ControlHelper.UpdateUserControlTexts((RetainingWallExtension)ThisExtension, this);

			UpdateSpacingRanges();
		}

        public void LoadSettings()
		{
			isLoading = true;

			data = extension.Data();
            bindingHelper = new BindingHelper(extension, 2, extension.ThisApplication.Context2.Product.Type);
            bindingHelper.Register(0, editRnfShelfSpacing);
            bindingHelper.Register(1, editRnfKeySpacing);
            // Values are set only after both edit boxes are registered with the helper.
            bindingHelper.SetValue(editRnfShelfSpacing, data.Flange.FirstSpacing);
            bindingHelper.SetValue(editRnfKeySpacing, data.Flange.SecondSpacing);

            // Images must be loaded before FillComboBoxes, because FillImageCombos adds one item
            // per image in each list.
            LoadImages();
			FillComboBoxes();
			UpdateGroupStates();
			// Bar counts are stored 1-based; for example FirstCount 2 selects index 1, the second
			// shelf image.
			SetBarTypes(data.Flange.FirstCount, data.Flange.SecondCount);

			// The stored bar name is tried first. The stored index is used only when the name is
			// not among the combo items.
			shelfIndex = data.FindComboIndex(data.Flange.FirstBarName, cboRnfShelf);
			keyIndex = data.FindComboIndex(data.Flange.SecondBarName, cboRnfKey);

			//if indexes are incorrect
			shelfIndex = -1 == shelfIndex ? data.GetBarGroupIndex(data.Flange.FirstBarName, data.Flange.FirstBarIndex) : shelfIndex;
			keyIndex = -1 == keyIndex ? data.GetBarGroupIndex(data.Flange.SecondBarName, data.Flange.SecondBarIndex) : keyIndex;

			// Setting SelectedIndex raises the change handlers, but isLoading makes them do
			// nothing, so the index fields already hold these values.
			cboRnfShelf.SelectedIndex = shelfIndex;
			cboRnfKey.SelectedIndex = keyIndex;

			// In this product the material combos stay locked. In every product they are filled
			// straight from the selected bars, since the change handlers do not fill them during
			// loading because isLoading is set.
			if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.RCADOR)
			{
				cboRnfKeyMat.Enabled = false;
				cboRnfShelfMat.Enabled = false;
			}
			UpdateMaterialCombo(cboRnfKey, cboRnfKeyMat);
			UpdateMaterialCombo(cboRnfShelf, cboRnfShelfMat);

			// Recomputed after the bar combos are selected, because GetBarDiameter prefers a
			// combo's current selection over the stored index.
			UpdateSpacingRanges();

			isLoading = false;
		}

		public void SaveSettings()
		{
			// Does nothing before LoadSettings has run, so the Flange values stay as they were.
			if ((data != null) && (bindingHelper != null))
			{
				data.Flange.FirstBarIndex = shelfIndex;
				data.Flange.SecondBarIndex = keyIndex;
				data.Flange.FirstBarName = cboRnfShelf.Text;
				data.Flange.SecondBarName = cboRnfKey.Text;
				data.Flange.FirstBarLabel = cboRnfShelfMat.Text;
				data.Flange.SecondBarLabel = cboRnfKeyMat.Text;
				// This is the inverse of SetBarTypes. With no image selected, SelectedIndex is -1
				// and the saved count is 0.
				data.Flange.FirstCount = cboimgRnfShelfType.SelectedIndex + 1;
				data.Flange.SecondCount = cboimgRnfKeyType.SelectedIndex + 1;
                data.Flange.FirstSpacing = bindingHelper.GetValue(editRnfShelfSpacing);
                data.Flange.SecondSpacing = bindingHelper.GetValue(editRnfKeySpacing);
			}
		}

		/// <summary>
		/// Returns shelfIndex only when data and catalog exist and the index lies inside the
		/// catalog; otherwise it returns 0. For example, -1 or an index equal to BarGroupCount
		/// gives 0.
		/// </summary>
		public int GetShelfIndex()
		{
			//number of shelf bar
			if ((data != null) && (data.Catalog != null) && ((shelfIndex >= 0) && (shelfIndex < data.Catalog.BarGroupCount())))
			{
				return shelfIndex;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns 0 until LoadSettings has created the binding helper.
		/// </summary>
		public double GetShelfSpacing()
		{
			//distance between shelf notches
		    if (bindingHelper != null)
		    {
                return bindingHelper.GetValue(editRnfShelfSpacing);
		    }
		    return 0;
		}

		/// <summary>
		/// Clamped like GetShelfIndex: any out-of-range keyIndex, or missing data or catalog,
		/// yields 0.
		/// </summary>
		public int GetKeyIndex()
		{
			//number of key bar
			if ((data != null) && (data.Catalog != null) && ((keyIndex >= 0) && (keyIndex < data.Catalog.BarGroupCount())))
			{
				return keyIndex;
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Returns 0 until LoadSettings has created the binding helper.
		/// </summary>
		public double GetKeySpacing()
		{
			//Distance between key notches
            if (bindingHelper != null)
            {
                return bindingHelper.GetValue(editRnfKeySpacing);
            }
            return 0;
		}

		//------------------------------------------------------------------------

		private void FillComboBoxes()
		{
			// Every combo is cleared first, so repeated LoadSettings calls do not add duplicate
			// items.
			cboimgRnfShelfType.Items.Clear();
			cboimgRnfKeyType.Items.Clear();

			FillImageCombos();

			cboRnfShelf.Items.Clear();
			cboRnfKey.Items.Clear();
			cboRnfShelfMat.Items.Clear();
			cboRnfKeyMat.Items.Clear();

			// The material combos are disabled here because their single item comes from
			// UpdateMaterialCombo. The Window background keeps them looking like input fields.
			cboRnfShelfMat.Enabled = false;
			cboRnfKeyMat.Enabled = false;

			cboRnfShelfMat.BackColor = SystemColors.Window;
			cboRnfKeyMat.BackColor = SystemColors.Window;

			// With no catalog the bar combos stay empty, and the indexes then come only from the
			// stored Flange data.
			if (data.Catalog != null)
			{
				for (int i = 0; i < data.Catalog.BarGroupCount(); i++)
				{
					string name = data.Catalog.GetBarGroup(i).GetName();
					cboRnfShelf.Items.Add(name);
					cboRnfKey.Items.Add(name);
				}
			}
		}

		/// <summary>
		/// The shelf type list gets two images and the key type list gets one, which sets how many
		/// items each image combo offers.
		/// </summary>
		private void LoadImages()
		{

			ilstShelfBarType.Images.Clear();
			ilstShelfBarType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwRnfShelves01());
			ilstShelfBarType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwRnfShelves02());

			ilstKeyBarType.Images.Clear();
            ilstKeyBarType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwRnfKey01());

		}
		
		/// <summary>
		/// The key group is enabled only when the wall has drainage, and the shelf group only when
		/// Options.Mode is above zero. The product check runs afterwards so the material combos end
		/// up disabled in that product whatever the group state.
		/// </summary>
		private void UpdateGroupStates()
		{
			ControlStateHelper.ControlHelper.SetControlsEnabled(grpRnfKey.Controls, data.WallGeometry.Wall.HasDrainage);
			ControlStateHelper.ControlHelper.SetControlsEnabled(grpRnfShelf.Controls, (data.WallGeometry.Options.Mode > 0));

			if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.RCADOR)
			{
				cboRnfKeyMat.Enabled = false;
				cboRnfShelfMat.Enabled = false;
			}
		}

		/// <summary>
		/// Converts 1-based bar counts into 0-based image combo indexes.
		/// </summary>
		private void SetBarTypes(int shelfType, int keyType)
		{
			cboimgRnfShelfType.SelectedIndex = shelfType - 1;
			cboimgRnfKeyType.SelectedIndex = keyType - 1;
		}

		/// <summary>
		/// Each item holds an image index into the attached list. The selection of 0 is a default
		/// that SetBarTypes overwrites during loading.
		/// </summary>
		private void FillImageCombos()
		{
			cboimgRnfShelfType.SetImageList(ilstShelfBarType);

			for (int i = 0; i < ilstShelfBarType.Images.Count; i++)
			{
				cboimgRnfShelfType.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
			}

			cboimgRnfShelfType.SelectedIndex = 0;

			cboimgRnfKeyType.SetImageList(ilstKeyBarType);

			for (int i = 0; i < ilstKeyBarType.Images.Count; i++)
			{
				cboimgRnfKeyType.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
			}

			cboimgRnfKeyType.SelectedIndex = 0;
		}

        /// <summary>
        /// Gives both spacing boxes the same limits. minSpacing is the sum of the widest bar at
        /// each layer, and maxSpacing is width - 2 * cover - minSpacing. For example, with the
        /// bar-and-fabric option off and case 2, diameters 12 and 10, shelf 16 and key 0 give
        /// widths 16 and 10, so minSpacing is 26; with width 300 and cover 20, maxSpacing is 300 -
        /// 40 - 26 = 234.
        /// </summary>
        private void UpdateSpacingRanges()
        {
            double[] diameters = new double[3];
            // A null combo makes GetBarDiameter use the loads panel's index alone, and it returns
            // 0 when that index is outside the catalog.
            diameters[0] = GetBarDiameter(null, extension.LoadsPanel().SelectedBar1Index());
            diameters[1] = GetBarDiameter(null, extension.LoadsPanel().SelectedBar2Index());
            diameters[2] = GetBarDiameter(null, extension.LoadsPanel().SelectedBar3Index());

            double keyDiameter = 0;
            // The key bar counts only when the wall has drainage, the same condition that enables
            // the key group.
            if (data.WallGeometry.Wall.HasDrainage)
            {
                keyDiameter = GetBarDiameter(cboRnfKey, data.Flange.SecondBarIndex);
            }

            double shelfDiameter = 0;
            // The shelf bar counts only when the summary panel reports at least one shelf.
            if (extension.SummaryPanel().ShelfCount() > 0)
            {
                shelfDiameter = GetBarDiameter(cboRnfShelf, data.Flange.FirstBarIndex); 
            }


            double minSpacing = 0;
            double maxSpacing = 0;
            double cover = extension.LoadsPanel().CurrentBarDiameter();
            double width = data.WallGeometry.Wall.Width;

            // The layer layout depends on the bar-and-fabric option and the bar type number. For
            // any number other than 1, 2 or 3, both limits stay 0.
            if (!extension.LoadsPanel().BarAndFabricChecked())
            {
                int position = extension.LoadsPanel().BarTypeNumber();
				switch(position)
				{
					case 1:
                        double[] widths1 = new double[3];
                        widths1[0] = diameters[0];
                        widths1[1] = Math.Max(diameters[1], Math.Max(diameters[0], shelfDiameter));
                        widths1[2] = Math.Max(diameters[2], keyDiameter);

                        minSpacing = widths1[0] + widths1[1] + widths1[2];
						maxSpacing = width - 2 * cover - minSpacing;
						break;
					case 2:
                        double[] widths2 = new double[2];
                        widths2[0] = Math.Max(diameters[1], shelfDiameter);
                        widths2[1] = Math.Max(diameters[2], keyDiameter);

                        minSpacing = widths2[0] + widths2[1];
						maxSpacing = width - 2 * cover - minSpacing;
						break;
					case 3:
                        double[] widths3 = new double[3];
                        widths3[0] = diameters[1];
                        widths3[1] = diameters[2];
                        widths3[2] = Math.Max(shelfDiameter, keyDiameter);

                        minSpacing = widths3[0] + widths3[1] + widths3[2];
						maxSpacing = width - 2 * cover - minSpacing;
						break;
				}
            }
            else
            {
				// Cases 1 and 3 here use the same layer widths as case 1 without fabric. Case 2
				// puts the shelf and key bars in the third layer, alongside diameters[0].
				switch(extension.LoadsPanel().BarTypeNumber())
				{
					case 1 :
                        double[] widths4 = new double[3];
                        widths4[0] = diameters[0];
                        widths4[1] = Math.Max(diameters[1], Math.Max(diameters[0], shelfDiameter));
                        widths4[2] = Math.Max(diameters[2], keyDiameter);
                        minSpacing = widths4[0] + widths4[1] + widths4[2];
                        maxSpacing = width - 2 * cover - minSpacing;
						break;
					case 2 :
                        double[] widths5 = new double[3];
                        widths5[0] = diameters[0];
                        widths5[1] = diameters[1];
                        widths5[2] = Math.Max(diameters[0], Math.Max(keyDiameter, shelfDiameter));
                        minSpacing = widths5[0] + widths5[1] + widths5[2];
						maxSpacing = width - 2 * cover - minSpacing;
						break;
					case 3 :
                        double[] widths6 = new double[3];
                        widths6[0] = diameters[0];
                        widths6[1] = Math.Max(diameters[1], Math.Max(diameters[0], shelfDiameter));
                        widths6[2] = Math.Max(diameters[2], keyDiameter);
                        minSpacing = widths6[0] + widths6[1] + widths6[2];
                        maxSpacing = width - 2 * cover - minSpacing;
						break;
				}
			}

            bindingHelper.SetMinimum(editRnfShelfSpacing, true, minSpacing);
			bindingHelper.SetMaximum(editRnfShelfSpacing, true, maxSpacing);

            bindingHelper.SetMinimum(editRnfKeySpacing, true, minSpacing);
			bindingHelper.SetMaximum(editRnfKeySpacing, true, maxSpacing);
		}

		/// <summary>
		/// Walks the tree recursively, so EditBoxes nested in panels or group boxes at any depth
		/// are disabled.
		/// </summary>
		private void DisableEditBoxes(Control.ControlCollection controls)
		{
			foreach (Control panelControl in controls)
			{
				var control = panelControl as EditBox;

				if (control != null)
				{
					control.Enabled = false;
				}

				if (panelControl.Controls.Count > 0)
				{
					DisableEditBoxes(panelControl.Controls);
				}
			}
		}

		/// <summary>
		/// For each Panel, if any direct child EditBox reads exactly 0.0, all of that panel's
		/// controls are disabled. The search then continues into every container's children.
		/// </summary>
		private void DisableZeroPanels(Control.ControlCollection controls)
		{
			foreach (Control panelControl in controls)
			{
				var panel = panelControl as Panel;
				if (panel != null)
				{
					foreach (Control childControl in panel.Controls)
					{
						var controlEditBox = childControl as EditBox;

						if ((controlEditBox != null) && (controlEditBox.GetValue() == 0.0))
						{
                            ControlStateHelper.ControlHelper.SetControlsEnabled(panel.Controls, false);
						}
					}
				}

				if (panelControl.Controls.Count > 0)
				{
					DisableZeroPanels(panelControl.Controls);
				}
			}
		}

		/// <summary>
		/// Touches only the direct children and does not recurse, unlike the two walkers above.
		/// </summary>
		private void SetEnabled(Control.ControlCollection controls, bool enabled)
		{
			foreach (Control panelControl in controls)
			{
				panelControl.Enabled = enabled;
			}
		}

		/// <summary>
		/// The catalog index follows the combo index, and the material combo is refilled from the
		/// new group's steel.
		/// </summary>
		private void cboRnfShelf_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				shelfIndex = cboRnfShelf.SelectedIndex;
				UpdateMaterialCombo(cboRnfShelf, cboRnfShelfMat);
			}
		}

		private void cboRnfKey_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				keyIndex = cboRnfKey.SelectedIndex;
				UpdateMaterialCombo(cboRnfKey, cboRnfKeyMat);
			}
		}

		/// <summary>
		/// Applies an enabled state that depends on the control's type. A NumericUpDown or a Label
		/// also changes its text color. A ComboBox with a Tag, such as the material combos tagged
		/// "Material", only changes its background and keeps its Enabled value. An untagged
		/// ComboBox also toggles Enabled.
		/// </summary>
		public void SetControlEnabledState(Control control, bool enabled)
		{
			var numericUpDown = control as NumericUpDown;

			if (numericUpDown != null)
			{
				numericUpDown.Enabled = enabled;
				if (enabled)
					numericUpDown.ForeColor = SystemColors.ControlText;
				else
					numericUpDown.ForeColor = SystemColors.ControlDark;
			}

			var editBox = control as EditBox;

			if (editBox != null)
			{
				// Hide is set first. Only edit boxes that are not toggled, and are being enabled,
				// switch back to ShowDefault.
				editBox.OnDisableAction = EditBox.EOnDisable.Hide;

				// The spacing boxes are tagged "UC_SectionDim", which differs from this string, so
				// they take this branch and have Enabled toggled.
				if ((editBox.Tag != null) && (editBox.Tag.ToString() != "UC_SectionDiam"))
				{
					editBox.Enabled = enabled;
				}
				else
				{
					if (enabled)
					{
						editBox.OnDisableAction = EditBox.EOnDisable.ShowDefault;
					}
				}
			}

			var label = control as Label;

			if (label != null)
			{
				if (enabled)
					label.ForeColor = SystemColors.ControlText;
				else
					label.ForeColor = SystemColors.ControlDark;
			}

			var comboBox = control as ComboBox;

			if (comboBox != null)
			{
				if (comboBox.Tag != null)
				{
					if (enabled)
						comboBox.BackColor = SystemColors.Window;
					else
						comboBox.BackColor = SystemColors.Control;
				}
				else
				{
					comboBox.Enabled = enabled;
					if (enabled)
						comboBox.BackColor = SystemColors.Window;
					else
						comboBox.BackColor = SystemColors.Control;
				}
			}
		}

		/// <summary>
		/// A combo with text decides the result through its SelectedIndex, and the index argument
		/// is then ignored. Otherwise the index is used if it lies within the catalog. In every
		/// other case the result is 0.
		/// </summary>
		private double GetBarDiameter(ComboBox combo, int index)
		{
			if ((combo != null) && (combo.Text != ""))
			{
				return extension.Data().Catalog.GetBarGroup(combo.SelectedIndex).GetDiameter();
			}
			else
			{
				if ((index > -1) && (index < extension.Data().Catalog.BarGroupCount()))
				{
					return extension.Data().Catalog.GetBarGroup(index).GetDiameter();
				}
			}
			return 0;
		}

		/// <summary>
		/// Refills the material combo with exactly one entry: the steel name of end 0 of the
		/// selected bar group. It adds an empty string when the catalog has no groups, and leaves
		/// the combo empty when no bar is selected.
		/// </summary>
		private void UpdateMaterialCombo(ComboBox barCombo, ComboBox materialCombo)
		{
		    int i = barCombo.SelectedIndex;
			materialCombo.Items.Clear();
			if (i >= 0)
			{
                string material = "";
				if (data.Catalog.BarGroupCount() > 0)
				{
                    BarGroup barGroup = data.Catalog.GetBarGroup(i);
                    barGroup.GetDiameter();
                    material = barGroup.GetEnd(0).GetSteel().GetName();
				}
				materialCombo.Items.Add(material);
				materialCombo.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// components owns the two image lists created in InitializeComponent, so disposing it
        /// releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes and the key picture, and takes the layout from the resource
        /// file. It sets the Tag values that SetControlEnabledState checks and connects the two bar
        /// combo change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShelfKeyControl));
            this.grpRnfShelf = new System.Windows.Forms.GroupBox();
            this.lblRnfShelfSpacingEq = new System.Windows.Forms.Label();
            this.lblRnfShelfSpacingSub = new System.Windows.Forms.Label();
            this.picBall4 = new System.Windows.Forms.PictureBox();
            this.lblRnfShelfSpacing = new System.Windows.Forms.Label();
            this.editRnfShelfSpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblRnfShelfMat = new System.Windows.Forms.Label();
            this.cboimgRnfShelfType = new ImageComboBox();
            this.lblRnfShelf = new System.Windows.Forms.Label();
            this.lblRnfShelfType = new System.Windows.Forms.Label();
            this.cboRnfShelfMat = new System.Windows.Forms.ComboBox();
            this.cboRnfShelf = new System.Windows.Forms.ComboBox();
            this.grpRnfKey = new System.Windows.Forms.GroupBox();
            this.lblRnfKeySpacingEq = new System.Windows.Forms.Label();
            this.lblRnfKeySpacingSub = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblRnfKeySpacing = new System.Windows.Forms.Label();
            this.editRnfKeySpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblRnfKeyMat = new System.Windows.Forms.Label();
            this.lblRnfKeyType = new System.Windows.Forms.Label();
            this.cboimgRnfKeyType = new ImageComboBox();
            this.lblRnfKey = new System.Windows.Forms.Label();
            this.cboRnfKeyMat = new System.Windows.Forms.ComboBox();
            this.cboRnfKey = new System.Windows.Forms.ComboBox();
            this.picRnfKey = new System.Windows.Forms.PictureBox();
            this.ilstShelfBarType = new System.Windows.Forms.ImageList(this.components);
            this.ilstKeyBarType = new System.Windows.Forms.ImageList(this.components);
            this.grpRnfShelf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBall4)).BeginInit();
            this.grpRnfKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRnfKey)).BeginInit();
            this.SuspendLayout();
            // 
            // grpRnfShelf
            // 
            this.grpRnfShelf.Controls.Add(this.lblRnfShelfSpacingEq);
            this.grpRnfShelf.Controls.Add(this.lblRnfShelfSpacingSub);
            this.grpRnfShelf.Controls.Add(this.picBall4);
            this.grpRnfShelf.Controls.Add(this.lblRnfShelfSpacing);
            this.grpRnfShelf.Controls.Add(this.editRnfShelfSpacing);
            this.grpRnfShelf.Controls.Add(this.cboimgRnfShelfType);
            this.grpRnfShelf.Controls.Add(this.lblRnfShelfType);
            this.grpRnfShelf.Controls.Add(this.cboRnfShelfMat);
            this.grpRnfShelf.Controls.Add(this.cboRnfShelf);
            this.grpRnfShelf.Controls.Add(this.lblRnfShelf);
            this.grpRnfShelf.Controls.Add(this.lblRnfShelfMat);
            resources.ApplyResources(this.grpRnfShelf, "grpRnfShelf");
            this.grpRnfShelf.Name = "grpRnfShelf";
            this.grpRnfShelf.TabStop = false;
            // 
            // lblRnfShelfSpacingEq
            // 
            resources.ApplyResources(this.lblRnfShelfSpacingEq, "lblRnfShelfSpacingEq");
            this.lblRnfShelfSpacingEq.Name = "lblRnfShelfSpacingEq";
            // 
            // lblRnfShelfSpacingSub
            // 
            resources.ApplyResources(this.lblRnfShelfSpacingSub, "lblRnfShelfSpacingSub");
            this.lblRnfShelfSpacingSub.BackColor = System.Drawing.Color.Transparent;
            this.lblRnfShelfSpacingSub.Name = "lblRnfShelfSpacingSub";
            // 
            // picBall4
            // 
            this.picBall4.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwBallRed();
            resources.ApplyResources(this.picBall4, "picBall4");
            this.picBall4.Name = "picBall4";
            this.picBall4.TabStop = false;
            // 
            // lblRnfShelfSpacing
            // 
            resources.ApplyResources(this.lblRnfShelfSpacing, "lblRnfShelfSpacing");
            this.lblRnfShelfSpacing.Name = "lblRnfShelfSpacing";
            this.lblRnfShelfSpacing.Tag = "";
            // 
            // editRnfShelfSpacing
            // 
            this.editRnfShelfSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfShelfSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfShelfSpacing.CorrectValue = "";
            this.editRnfShelfSpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Fractional;
            this.editRnfShelfSpacing.Epsilon = 0;
            this.editRnfShelfSpacing.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfShelfSpacing, "editRnfShelfSpacing");
            this.editRnfShelfSpacing.Name = "editRnfShelfSpacing";
            this.editRnfShelfSpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ShowDefault;
            this.editRnfShelfSpacing.RangeMax = 0;
            this.editRnfShelfSpacing.RangeMin = 0;
            this.editRnfShelfSpacing.RememberCorrect = false;
            this.editRnfShelfSpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Up;
            this.editRnfShelfSpacing.RoundingIncrement = 0.01;
            this.editRnfShelfSpacing.Separator = ".";
            this.editRnfShelfSpacing.Tag = "UC_SectionDim";
            // 
            // lblRnfShelfMat
            // 
            resources.ApplyResources(this.lblRnfShelfMat, "lblRnfShelfMat");
            this.lblRnfShelfMat.Name = "lblRnfShelfMat";
            // 
            // cboimgRnfShelfType
            // 
            this.cboimgRnfShelfType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboimgRnfShelfType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboimgRnfShelfType.FormattingEnabled = true;
            resources.ApplyResources(this.cboimgRnfShelfType, "cboimgRnfShelfType");
            this.cboimgRnfShelfType.Name = "cboimgRnfShelfType";
            // 
            // lblRnfShelf
            // 
            resources.ApplyResources(this.lblRnfShelf, "lblRnfShelf");
            this.lblRnfShelf.Name = "lblRnfShelf";
            // 
            // lblRnfShelfType
            // 
            resources.ApplyResources(this.lblRnfShelfType, "lblRnfShelfType");
            this.lblRnfShelfType.Name = "lblRnfShelfType";
            // 
            // cboRnfShelfMat
            // 
            this.cboRnfShelfMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRnfShelfMat.FormattingEnabled = true;
            resources.ApplyResources(this.cboRnfShelfMat, "cboRnfShelfMat");
            this.cboRnfShelfMat.Name = "cboRnfShelfMat";
            this.cboRnfShelfMat.Tag = "Material";
            // 
            // cboRnfShelf
            // 
            this.cboRnfShelf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRnfShelf.FormattingEnabled = true;
            resources.ApplyResources(this.cboRnfShelf, "cboRnfShelf");
            this.cboRnfShelf.Name = "cboRnfShelf";
            this.cboRnfShelf.SelectedIndexChanged += new System.EventHandler(this.cboRnfShelf_SelectedIndexChanged);
            // 
            // grpRnfKey
            // 
            this.grpRnfKey.Controls.Add(this.lblRnfKeySpacingEq);
            this.grpRnfKey.Controls.Add(this.lblRnfKeySpacingSub);
            this.grpRnfKey.Controls.Add(this.pictureBox2);
            this.grpRnfKey.Controls.Add(this.lblRnfKeySpacing);
            this.grpRnfKey.Controls.Add(this.editRnfKeySpacing);
            this.grpRnfKey.Controls.Add(this.lblRnfKeyType);
            this.grpRnfKey.Controls.Add(this.cboimgRnfKeyType);
            this.grpRnfKey.Controls.Add(this.cboRnfKeyMat);
            this.grpRnfKey.Controls.Add(this.cboRnfKey);
            this.grpRnfKey.Controls.Add(this.lblRnfKey);
            this.grpRnfKey.Controls.Add(this.lblRnfKeyMat);
            resources.ApplyResources(this.grpRnfKey, "grpRnfKey");
            this.grpRnfKey.Name = "grpRnfKey";
            this.grpRnfKey.TabStop = false;
            // 
            // lblRnfKeySpacingEq
            // 
            resources.ApplyResources(this.lblRnfKeySpacingEq, "lblRnfKeySpacingEq");
            this.lblRnfKeySpacingEq.Name = "lblRnfKeySpacingEq";
            // 
            // lblRnfKeySpacingSub
            // 
            resources.ApplyResources(this.lblRnfKeySpacingSub, "lblRnfKeySpacingSub");
            this.lblRnfKeySpacingSub.BackColor = System.Drawing.Color.Transparent;
            this.lblRnfKeySpacingSub.Name = "lblRnfKeySpacingSub";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwBallBlue();
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // lblRnfKeySpacing
            // 
            resources.ApplyResources(this.lblRnfKeySpacing, "lblRnfKeySpacing");
            this.lblRnfKeySpacing.Name = "lblRnfKeySpacing";
            this.lblRnfKeySpacing.Tag = "";
            // 
            // editRnfKeySpacing
            // 
            this.editRnfKeySpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfKeySpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfKeySpacing.CorrectValue = "";
            this.editRnfKeySpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Fractional;
            this.editRnfKeySpacing.Epsilon = 0;
            this.editRnfKeySpacing.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfKeySpacing, "editRnfKeySpacing");
            this.editRnfKeySpacing.Name = "editRnfKeySpacing";
            this.editRnfKeySpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ShowDefault;
            this.editRnfKeySpacing.RangeMax = 0;
            this.editRnfKeySpacing.RangeMin = 0;
            this.editRnfKeySpacing.RememberCorrect = false;
            this.editRnfKeySpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Up;
            this.editRnfKeySpacing.RoundingIncrement = 0.01;
            this.editRnfKeySpacing.Separator = ".";
            this.editRnfKeySpacing.Tag = "UC_SectionDim";
            // 
            // lblRnfKeyMat
            // 
            resources.ApplyResources(this.lblRnfKeyMat, "lblRnfKeyMat");
            this.lblRnfKeyMat.Name = "lblRnfKeyMat";
            // 
            // lblRnfKeyType
            // 
            resources.ApplyResources(this.lblRnfKeyType, "lblRnfKeyType");
            this.lblRnfKeyType.Name = "lblRnfKeyType";
            // 
            // cboimgRnfKeyType
            // 
            this.cboimgRnfKeyType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboimgRnfKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboimgRnfKeyType.FormattingEnabled = true;
            resources.ApplyResources(this.cboimgRnfKeyType, "cboimgRnfKeyType");
            this.cboimgRnfKeyType.Name = "cboimgRnfKeyType";
            // 
            // lblRnfKey
            // 
            resources.ApplyResources(this.lblRnfKey, "lblRnfKey");
            this.lblRnfKey.Name = "lblRnfKey";
            // 
            // cboRnfKeyMat
            // 
            this.cboRnfKeyMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRnfKeyMat.FormattingEnabled = true;
            resources.ApplyResources(this.cboRnfKeyMat, "cboRnfKeyMat");
            this.cboRnfKeyMat.Name = "cboRnfKeyMat";
            this.cboRnfKeyMat.Tag = "Material";
            // 
            // cboRnfKey
            // 
            this.cboRnfKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRnfKey.FormattingEnabled = true;
            resources.ApplyResources(this.cboRnfKey, "cboRnfKey");
            this.cboRnfKey.Name = "cboRnfKey";
            this.cboRnfKey.SelectedIndexChanged += new System.EventHandler(this.cboRnfKey_SelectedIndexChanged);
            // 
            // picRnfKey
            // 
            this.picRnfKey.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.picRnfKey, "picRnfKey");
            this.picRnfKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRnfKey.Name = "picRnfKey";
            this.picRnfKey.TabStop = false;
            // 
            // ilstShelfBarType
            // 
            this.ilstShelfBarType.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.ilstShelfBarType, "ilstShelfBarType");
            this.ilstShelfBarType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ilstKeyBarType
            // 
            this.ilstKeyBarType.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.ilstKeyBarType, "ilstKeyBarType");
            this.ilstKeyBarType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRnfKey);
            this.Controls.Add(this.grpRnfShelf);
            this.Controls.Add(this.picRnfKey);
            this.Name = "UserControlRnf4";
            this.grpRnfShelf.ResumeLayout(false);
            this.grpRnfShelf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBall4)).EndInit();
            this.grpRnfKey.ResumeLayout(false);
            this.grpRnfKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRnfKey)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
