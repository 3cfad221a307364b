/*
 * Hosts the controls for the offset settings of wall-corner data: a bar combo, a geometry combo
 * that depends on it, a cover value and an enable check box. LoadFromModel reads the data store,
 * sets up the cover control as an edit box for ACD or as a dropdown otherwise, fills the combos
 * and restores the stored choices, and SaveToModel writes the choices back. The event handlers
 * keep selectedBar, selectedGeometry and selectedCover in step with the controls. Each accepted
 * cover change pushes its distance to the primary panel through RecalculateFromLimits, and the
 * check box enables or clears both groups.
 */
namespace ReinforcementCornerUI
{
    using Autodesk.REX.Common;
    using Autodesk.REX.Controls;
    using Autodesk.REX.Controls.Common;
    using ControlUnits;
    using Measurements;
    using REX.Common;
    using REX.DReinfWallCorner;
    using REX.DReinfWallCorner.Resources.Other;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WallCornerReinforcement;
    using WallCornerReinforcement4;

    internal class ReinfWallCornerPanel : REXExtensionControl
    {
        private IContainer components;
        private GroupBox groupBoxCover;
        private GroupBox groupBoxBars;
        private Label labelBar;
        private Label labelCover;
        private Label labelGeometry;
        private ReinforcementComboBox comboGeometry;
        private ReinforcementComboBox comboBar;
        private CheckBox checkBoxEnabled;
        private Panel panelCover;
        private Panel panelBars;
        /// <summary>
        /// Set in LoadFromModel. Most methods dereference it, so LoadFromModel must run before any
        /// of them, while SaveToModel returns without writing until it is set.
        /// </summary>
        private WallCornerData data;
        /// <summary>
        /// The three selected fields hold the current choices, mirrored from the combos by the
        /// handlers. They outlive the combos being cleared when the panel is disabled, so
        /// re-enabling can restore them.
        /// </summary>
        private BarEntry selectedBar;
        private BarGeometry selectedGeometry;
        private LabeledDistance selectedCover;
        private PictureBox pictureBox;
        private REXComboBox comboCover;
        /// <summary>
        /// Created in LoadFromModel. It receives the selected bar's diameter from
        /// FillGeometryCombo, and being non-null is one of SaveToModel's guards.
        /// </summary>
        private ControlValueBinder valueBinder;
        /// <summary>
        /// True only for the ACD product. The cover is then typed into the combo's edit box instead
        /// of being picked from the dimension list.
        /// </summary>
        private bool coverAsTextBox;

        public ReinfWallCornerPanel(REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();
        }

        public void LoadFromModel()
        {
            WallCornerExtension ext = (WallCornerExtension) base.ThisExtension;
            this.data = ext.GetDataStore();
            this.valueBinder = new ControlValueBinder(ext, ext.ThisApplication.Context2.Product.Type);
            Autodesk.REX.Controls.CREXEditbox.EditBox tmpBox = new Autodesk.REX.Controls.CREXEditbox.EditBox {
                Name = "tmp1"
            };
            // A local edit box, never added to the panel, is registered under "cover" with the
            // binder.
            this.valueBinder.Register(tmpBox, "cover");
            // The unit object goes on the edit box in text-box mode and on the combo itself
            // otherwise. Every later GetDataBase or SetDataBase call must target that same
            // control, which is why those calls branch on coverAsTextBox.
            if (ext.ThisApplication.Context2.Product.Type == REXInterfaceType.ACD)
            {
                this.coverAsTextBox = true;
                this.comboCover.TextBoxMode = true;
                this.comboCover.Size = new Size(0x55, 0x15);
                base.ThisExtension.DFM.AddUnitObject(this.comboCover.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
            }
            else
            {
                this.comboCover.TextBoxMode = false;
                this.comboCover.Size = new Size(130, 0x15);
                base.ThisExtension.DFM.AddUnitObject(this.comboCover, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
            }
            // Revit gets a disabled geometry combo. Other products call PrepareGeometryCombo,
            // which does nothing, so their combo keeps its designer settings.
            if (ext.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
            {
                this.DisableGeometryCombo();
            }
            else
            {
                this.PrepareGeometryCombo();
            }
            // FillBarCombo clears both combos and lists the layouts. The stored choices are read
            // afterwards, and selectedGeometry is assigned before the bar is selected, because
            // selecting the bar fires ComboBar_SelectedIndexChanged, which fills the geometry
            // combo and preselects selectedGeometry.
            this.FillBarCombo();
            this.InitializeCover();
            this.selectedBar = this.data.Offset.Layout;
            this.selectedGeometry = this.data.Offset.Span;
            this.selectedCover = this.data.Offset.Dimension;
            if (this.comboBar.Items.Count > 0)
            {
                this.comboBar.SelectItem(this.selectedBar);
            }
            // The designer default is checked, so EnableControls runs here only when the stored
            // flag is false; it then clears both combo selections.
            this.checkBoxEnabled.Checked = this.data.Offset.IsEnabled;
        }

        public void RegisterExtension()
        {
            ControlUnitHelper.ApplyUnitsToUserControl(base.ThisExtension as WallCornerExtension, this);
            this.comboCover.EditBox.TextAlign = HorizontalAlignment.Right;
        }

        public void SaveToModel()
        {
            if ((this.data != null) && (this.valueBinder != null))
            {
                // Indices are looked up from the selected objects, not from combo positions. They
                // therefore stay valid while disabling has cleared the combos.
                this.data.Offset.LayoutIndex = this.GetSelectedBarIndex();
                this.data.Offset.SideIndex = this.GetSelectedGeometryIndex();
                this.data.Offset.Position = this.GetSelectedCoverIndex();
                // In text-box mode the offset is read from the edit box in base units. Otherwise
                // it comes from the selected cover, and with no cover the previous offset is kept.
                if (this.coverAsTextBox)
                {
                    this.data.Offset.Offset = base.ThisExtension.DFM.GetDataBase(this.comboCover.EditBox);
                }
                else if (this.selectedCover != null)
                {
                    this.data.Offset.Offset = this.selectedCover.Distance;
                }
                this.data.Offset.IsEnabled = this.checkBoxEnabled.Checked;
                this.data.Offset.Layout = this.selectedBar;
                this.data.Offset.Span = this.selectedGeometry;
                this.data.Offset.Dimension = this.selectedCover;
                this.data.Offset.LayoutName = this.selectedBar.GetName();
                this.data.Offset.ElementName = this.selectedGeometry.GetMaterial().GetName();
                // A cover built in ComboCover_TextChanged carries an empty label, so a typed value
                // in dropdown mode stores an empty MaterialName.
                if (!this.coverAsTextBox && (this.selectedCover != null))
                {
                    this.data.Offset.MaterialName = this.selectedCover.Text;
                }
            }
        }

        public void SetReinforcementType(TypeReinf reinfType)
        {
            this.UpdatePicture(reinfType);
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EnableControls(bool enabled)
        {
            ControlUnitHelper.SetControlsEnabled(this.groupBoxBars.Controls, enabled);
            ControlUnitHelper.SetControlsEnabled(this.groupBoxCover.Controls, enabled);
            // Enabling puts the remembered bar and cover back into the controls, while disabling
            // only clears selections and leaves the selected fields untouched.
            if (enabled)
            {
                if (this.comboBar.Items.Count > 0)
                {
                    this.comboBar.SelectItem(this.selectedBar);
                }
                if (this.coverAsTextBox)
                {
                    // The remembered cover's distance is used, with the stored offset as the
                    // fallback when no cover has been chosen.
                    base.ThisExtension.DFM.SetDataBase(this.comboCover.EditBox, (this.selectedCover != null) ? this.selectedCover.Distance : this.data.Offset.Offset);
                }
                else
                {
                    this.data.FillDimensionCombo(this.comboCover, this.data.Elements.Dimensions(), this.selectedCover);
                }
            }
            else
            {
                // Setting -1 fires ComboBar_SelectedIndexChanged. Its index guard keeps
                // selectedBar, and FillGeometryCombo empties the geometry combo because no bar
                // item is selected.
                this.comboBar.SelectedIndex = -1;
                this.comboCover.SelectedIndex = -1;
            }
        }

        private void ComboBar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection keeps the previous bar, but the geometry list is rebuilt in
            // every case.
            if (this.comboBar.SelectedIndex >= 0)
            {
                this.selectedBar = this.comboBar.GetSelectedItem() as BarEntry;
            }
            this.FillGeometryCombo(this.comboBar, this.comboGeometry, this.selectedGeometry, "fi1");
        }

        private void ComboGeometry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboGeometry.SelectedIndex >= 0)
            {
                this.selectedGeometry = this.comboGeometry.GetSelectedItem() as BarGeometry;
            }
        }

        private void FillBarCombo()
        {
            this.comboBar.Items.Clear();
            this.comboGeometry.Items.Clear();
            ReadOnlyCollection<BarEntry> backing = this.data.Elements.Layouts();
            this.comboBar.AddBarItems(backing);
        }

        private int GetSelectedCoverIndex() =>
            this.data.Elements.IndexOfDimension(this.selectedCover);

        /// <summary>
        /// Chooses a background by joint type and an overlay by reinforcement type. Pairs with no
        /// overlay, such as TYPE_4 on a T shape or TYPE_2 on a cross, show the background alone.
        /// </summary>
        private void UpdatePicture(TypeReinf reinfType)
        {
            Bitmap backBmp = null;
            if ((this.data.Geometry.typeJoint == TypeShape.CORNER))
            {
                this.pictureBox.BackgroundImage = Images.BmpLong1;
                // This LowThan60 test must precede the plain TYPE_1 branch, or the special corner
                // overlay would never be chosen.
                if ((reinfType == TypeReinf.TYPE_1) && this.data.Geometry.LowThan60)
                {
                    backBmp = Images.BmpLong1BarsType1_1;
                }
                else if (reinfType == TypeReinf.TYPE_1)
                {
                    backBmp = Images.BmpLong1BarsType1;
                }
                else if (reinfType == TypeReinf.TYPE_2)
                {
                    backBmp = Images.BmpLong1BarsType2;
                }
                else if (reinfType == TypeReinf.TYPE_3)
                {
                    backBmp = Images.BmpLong1BarsType3;
                }
                else if (reinfType == TypeReinf.TYPE_4)
                {
                    backBmp = Images.BmpLong1BarsType4;
                }
            }
            else if ((this.data.Geometry.typeJoint == TypeShape.T_SHAPE))
            {
                this.pictureBox.BackgroundImage = Images.BmpLong2;
                if (reinfType == TypeReinf.TYPE_1)
                {
                    backBmp = Images.BmpLong2BarsType1;
                }
                else if (reinfType == TypeReinf.TYPE_2)
                {
                    backBmp = Images.BmpLong2BarsType2;
                }
                else if (reinfType == TypeReinf.TYPE_3)
                {
                    backBmp = Images.BmpLong2BarsType3;
                }
            }
            else if ((this.data.Geometry.typeJoint == TypeShape.CROSS))
            {
                this.pictureBox.BackgroundImage = Images.BmpLong3;
                if (reinfType == TypeReinf.TYPE_1)
                {
                    backBmp = Images.BmpLong3BarsType1;
                }
            }
            else
            {
                this.pictureBox.BackgroundImage = Images.BmpLong1;
            }
            // The overlay is drawn at the origin onto a new bitmap the size of the picture box,
            // and that bitmap becomes the Image shown over the background. With no overlay the
            // bitmap stays blank.
            Bitmap _srcImage = new Bitmap(this.pictureBox.Width, this.pictureBox.Height);
            Graphics graph = Graphics.FromImage(_srcImage);
            if (backBmp != null)
            {
                graph.DrawImage(backBmp, 0, 0);
            }
            graph.Dispose();
            if (backBmp != null)
            {
                backBmp.Dispose();
            }
            this.pictureBox.Image = _srcImage;
        }

        private void CheckBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableControls(this.checkBoxEnabled.Checked);
        }

        private int GetSelectedGeometryIndex() =>
            this.selectedBar.IndexOfGeometry(this.selectedGeometry);

        private int GetSelectedBarIndex() =>
            this.data.Elements.IndexOfLayout(this.selectedBar);

        /// <summary>
        /// The check box is set checked before its handler is attached, so construction never calls
        /// EnableControls while data is still null.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReinfWallCornerPanel));
            this.pictureBox = new PictureBox();
            this.groupBoxBars = new GroupBox();
            this.panelBars = new Panel();
            this.labelBar = new Label();
            this.labelGeometry = new Label();
            this.comboGeometry = new ReinforcementComboBox();
            this.comboBar = new ReinforcementComboBox();
            this.groupBoxCover = new GroupBox();
            this.panelCover = new Panel();
            this.labelCover = new Label();
            this.comboCover = new REXComboBox();
            this.checkBoxEnabled = new CheckBox();
            ((ISupportInitialize) this.pictureBox).BeginInit();
            this.groupBoxBars.SuspendLayout();
            this.panelBars.SuspendLayout();
            this.groupBoxCover.SuspendLayout();
            this.panelCover.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox, "pictureBox1");
            this.pictureBox.Name = "pictureBox1";
            this.pictureBox.TabStop = false;
            this.groupBoxBars.Controls.Add(this.panelBars);
            resources.ApplyResources(this.groupBoxBars, "groupBox1");
            this.groupBoxBars.Name = "groupBox1";
            this.groupBoxBars.TabStop = false;
            this.panelBars.Controls.Add(this.labelBar);
            this.panelBars.Controls.Add(this.labelGeometry);
            this.panelBars.Controls.Add(this.comboGeometry);
            this.panelBars.Controls.Add(this.comboBar);
            resources.ApplyResources(this.panelBars, "panel10");
            this.panelBars.Name = "panel10";
            resources.ApplyResources(this.labelBar, "label37");
            this.labelBar.Name = "label37";
            resources.ApplyResources(this.labelGeometry, "label43");
            this.labelGeometry.Name = "label43";
            this.comboGeometry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboGeometry.FormattingEnabled = true;
            resources.ApplyResources(this.comboGeometry, "comboBox2");
            this.comboGeometry.Name = "comboBox2";
            this.comboGeometry.Tag = "N";
            this.comboGeometry.SelectedIndexChanged += new EventHandler(this.ComboGeometry_SelectedIndexChanged);
            this.comboBar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBar.FormattingEnabled = true;
            resources.ApplyResources(this.comboBar, "comboBox1");
            this.comboBar.Name = "comboBox1";
            this.comboBar.SelectedIndexChanged += new EventHandler(this.ComboBar_SelectedIndexChanged);
            this.groupBoxCover.Controls.Add(this.panelCover);
            this.groupBoxCover.Controls.Add(this.checkBoxEnabled);
            resources.ApplyResources(this.groupBoxCover, "groupBox2");
            this.groupBoxCover.Name = "groupBox2";
            this.groupBoxCover.TabStop = false;
            this.panelCover.Controls.Add(this.labelCover);
            this.panelCover.Controls.Add(this.comboCover);
            resources.ApplyResources(this.panelCover, "panel12");
            this.panelCover.Name = "panel12";
            resources.ApplyResources(this.labelCover, "label39");
            this.labelCover.Name = "label39";
            this.comboCover.BackColor = Color.LightCoral;
            this.comboCover.ColorBackgroundDisabled = SystemColors.Control;
            this.comboCover.ColorBackgroundStandard = SystemColors.Window;
            this.comboCover.Complex = false;
            this.comboCover.ComplexSpaceSeparator = false;
            this.comboCover.ComplexUnitOnEnd = false;
            this.comboCover.CorrectValue = "";
            this.comboCover.DataType = 0;
            this.comboCover.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboCover.DropDownWidthLimit = 400;
            this.comboCover.Epsilon = 0.0;
            this.comboCover.InvalidCharacters = "";
            resources.ApplyResources(this.comboCover, "editBox1");
            this.comboCover.MaxTokens = 0;
            this.comboCover.MinTokens = 0;
            this.comboCover.Name = "editBox1";
            this.comboCover.OnDisableAction = EOnDisable.ClearText;
            this.comboCover.OriginalTextOnEnter = false;
            this.comboCover.RangeMax = 0.0;
            this.comboCover.RangeMin = 0.0;
            this.comboCover.RememberCorrect = true;
            this.comboCover.RoundingFractional = 0;
            this.comboCover.RoundingIncrement = 0.01;
            this.comboCover.Separator = ".";
            this.comboCover.Tag = "UC_SectionDim";
            this.comboCover.TextBoxMode = false;
            this.comboCover.SelectedIndexChanged += new EventHandler(this.ComboCover_SelectedIndexChanged);
            this.comboCover.TextChanged += new EventHandler(this.ComboCover_TextChanged);
            resources.ApplyResources(this.checkBoxEnabled, "checkBox1");
            this.checkBoxEnabled.Checked = true;
            this.checkBoxEnabled.CheckState = CheckState.Checked;
            this.checkBoxEnabled.Name = "checkBox1";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new EventHandler(this.CheckBoxEnabled_CheckedChanged);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupBoxCover);
            base.Controls.Add(this.groupBoxBars);
            base.Controls.Add(this.pictureBox);
            base.Name = "UserControlReinfL";
            ((ISupportInitialize) this.pictureBox).EndInit();
            this.groupBoxBars.ResumeLayout(false);
            this.panelBars.ResumeLayout(false);
            this.groupBoxCover.ResumeLayout(false);
            this.groupBoxCover.PerformLayout();
            this.panelCover.ResumeLayout(false);
            this.panelCover.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Used for Revit only. Code can still fill and select the combo, while the user cannot
        /// change it.
        /// </summary>
        private void DisableGeometryCombo()
        {
            this.comboGeometry.Enabled = false;
            this.comboGeometry.BackColor = SystemColors.Window;
        }

        private void PrepareGeometryCombo()
        {
        }

        /// <summary>
        /// Only list picks in dropdown mode are handled. The dimension is fetched by the same index
        /// from data.Elements, so the combo items must stay in Dimensions() order, as
        /// FillDimensionCombo fills them.
        /// </summary>
        private void ComboCover_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((!this.comboCover.TextBoxMode && (this.comboCover.SelectedIndex >= 0)))
            {
                this.selectedCover = this.data.Elements.GetDimension(this.comboCover.SelectedIndex);
                (base.ThisExtension as WallCornerExtension).GetPrimaryPanel().RecalculateFromLimits(this.selectedCover.Distance);
            }
        }

        /// <summary>
        /// Values at or below 0.0001 base units are ignored, so an empty or zero entry keeps the
        /// previous cover. A value such as 0.03 becomes a new unlabelled cover and is sent to the
        /// primary panel.
        /// </summary>
        private void ComboCover_TextChanged(object sender, EventArgs e)
        {
            double _value;
            if (this.coverAsTextBox)
            {
                _value = base.ThisExtension.DFM.GetDataBase(this.comboCover.EditBox);
                if (_value > 0.0001)
                {
                    this.selectedCover = new LabeledDistance("", base.ThisExtension.DFM.GetDataBase(this.comboCover.EditBox));
                    (base.ThisExtension as WallCornerExtension).GetPrimaryPanel().RecalculateFromLimits(this.selectedCover.Distance);
                }
            }
            else
            {
                _value = base.ThisExtension.DFM.GetDataBase(this.comboCover);
                if (_value > 0.0001)
                {
                    this.selectedCover = new LabeledDistance("", base.ThisExtension.DFM.GetDataBase(this.comboCover));
                    (base.ThisExtension as WallCornerExtension).GetPrimaryPanel().RecalculateFromLimits(this.selectedCover.Distance);
                }
            }
        }

        /// <summary>
        /// The geometry list is rebuilt only when a bar is selected. With layouts present, it lists
        /// that bar's geometries and binds its diameter under objID; with none, the binder gets 0
        /// and the list stays empty.
        /// </summary>
        private void FillGeometryCombo(ReinforcementComboBox barCombo, ReinforcementComboBox geometryCombo, BarGeometry _entry, string objID)
        {
            BarEntry t = barCombo.GetSelectedItem() as BarEntry;
            geometryCombo.Items.Clear();
            if (t != null)
            {
                double value = 0.0;
                if (this.data.Elements.LayoutCount() > 0)
                {
                    value = t.GetDiameter();
                    geometryCombo.AddGeometryItems(t.GetGeometries());
                }
                this.valueBinder.SetValue(objID, value);
                // The remembered geometry is tried first. If that leaves nothing selected, the
                // first item is chosen, which fires ComboGeometry_SelectedIndexChanged and updates
                // selectedGeometry.
                if ((_entry != null) && (geometryCombo.Items.Count > 0))
                {
                    geometryCombo.SelectItem(_entry);
                }
                if ((geometryCombo.GetSelectedItem() == null) && (geometryCombo.Items.Count > 0))
                {
                    geometryCombo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The MinOffset and MaxOffset limits are applied before any value, so the stored offset is
        /// set against the current range.
        /// </summary>
        private void InitializeCover()
        {
            WallCornerData.OffsetSettings pLineData = this.data.Offset;
            if (this.coverAsTextBox)
            {
                base.ThisExtension.DFM.SetBaseMaxValue(this.comboCover.EditBox, true, pLineData.MaxOffset());
                base.ThisExtension.DFM.SetBaseMinValue(this.comboCover.EditBox, true, pLineData.MinOffset());
                base.ThisExtension.DFM.SetDataBase(this.comboCover.EditBox, pLineData.Offset);
            }
            else
            {
                base.ThisExtension.DFM.SetBaseMaxValue(this.comboCover, true, pLineData.MaxOffset());
                base.ThisExtension.DFM.SetBaseMinValue(this.comboCover, true, pLineData.MinOffset());
                // When the settings are enabled, the combo is filled from the dimension list, and
                // the raw offset is written only if FillDimensionCombo returns false. When
                // disabled, no value is set in dropdown mode.
                if ((pLineData.IsEnabled && !this.data.FillDimensionCombo(this.comboCover, this.data.Elements.Dimensions(), pLineData.Dimension)))
                {
                    base.ThisExtension.DFM.SetDataBase(this.comboCover, pLineData.Offset);
                }
            }
        }
    }
}
