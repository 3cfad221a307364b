using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using DimensionMapping;
using HostExtensions;
using PileModel;
using REX.Common;

namespace SectionAddBar
{
    /// <summary>
    /// Page of the extra bars: the spacer stirrups set in layers along the pile (bar type, depth,
    /// width, number of layers, stirrups per layer) and the two links at the pile head (bar type,
    /// height, width). Slots of the mapper: 0 spacer depth, 1 spacer width, 2 link height, 3 link
    /// width.
    /// </summary>
    internal class AddBarControl : REXExtensionControl
    {
        private PileData2 pileData;
        private DimensionMapper dimensionMapper;
        private int ratioMaximum = 100;

        private readonly GroupBox groupSpacers = new GroupBox();
        private readonly CheckBox checkSpacers = new CheckBox();
        private readonly ComboBox comboSpacerBar = new ComboBox();
        private readonly EditBox editSpacerDepth = new EditBox();
        private readonly EditBox editSpacerWidth = new EditBox();
        private readonly NumericUpDown numericLayers = new NumericUpDown();
        private readonly NumericUpDown numericPerLayer = new NumericUpDown();
        private readonly GroupBox groupLinks = new GroupBox();
        private readonly CheckBox checkLinks = new CheckBox();
        private readonly ComboBox comboLinkBar = new ComboBox();
        private readonly EditBox editLinkHeight = new EditBox();
        private readonly EditBox editLinkWidth = new EditBox();
        private readonly PictureBox pictureBox = new PictureBox();

        public AddBarControl(REXExtension extension)
            : base(extension)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the page from the pile data. Counts out of range are brought into range.
        /// </summary>
        public void LoadSettings()
        {
            MainExtension extension = (MainExtension)ThisExtension;
            pileData = extension.GetDataStore();
            dimensionMapper = new DimensionMapper(extension, 4, extension.ThisApplication.Context2.Product.Type);
            dimensionMapper.AddControl(0, editSpacerDepth);
            dimensionMapper.AddControl(1, editSpacerWidth);
            dimensionMapper.AddControl(2, editLinkHeight);
            dimensionMapper.AddControl(3, editLinkWidth);
            FillBarLists();
            SelectIndex(comboSpacerBar, pileData.TieCount);
            SelectIndex(comboLinkBar, pileData.TieSpacingIndex);
            checkSpacers.Checked = pileData.ShowLabels;
            checkLinks.Checked = pileData.ShowTable;
            numericLayers.Value = Clamp(pileData.TopBars, numericLayers);
            numericPerLayer.Maximum = Math.Max(ratioMaximum, 1);
            numericPerLayer.Value = Clamp(pileData.BottomBars, numericPerLayer);
            dimensionMapper.SetValue(0, pileData.ShearTolerance);
            dimensionMapper.SetValue(1, pileData.AngleTolerance);
            dimensionMapper.SetValue(2, pileData.ProjectionLength);
            dimensionMapper.SetValue(3, pileData.MinClearance);
            UpdateDimensions();
            UpdateEnabled();
        }

        public void SaveSettings()
        {
            if (pileData == null)
            {
                return;
            }
            pileData.ShowLabels = checkSpacers.Checked;
            pileData.ShowTable = checkLinks.Checked;
            pileData.TieCount = Math.Max(comboSpacerBar.SelectedIndex, 0);
            pileData.TieSpacingIndex = Math.Max(comboLinkBar.SelectedIndex, 0);
            pileData.TopBars = (int)numericLayers.Value;
            pileData.BottomBars = (int)numericPerLayer.Value;
            pileData.ShearTolerance = dimensionMapper.GetValue(0);
            pileData.AngleTolerance = dimensionMapper.GetValue(1);
            pileData.ProjectionLength = dimensionMapper.GetValue(2);
            pileData.MinClearance = dimensionMapper.GetValue(3);
        }

        /// <summary>
        /// The bar lists are rebuilt from the pile data when the page is entered again.
        /// </summary>
        public void ReleaseResources()
        {
            if (pileData == null)
            {
                return;
            }
            int spacer = comboSpacerBar.SelectedIndex;
            int link = comboLinkBar.SelectedIndex;
            FillBarLists();
            SelectIndex(comboSpacerBar, spacer);
            SelectIndex(comboLinkBar, link);
        }

        /// <summary>
        /// Spacer stirrups of a layer sit at main bar positions, so there can be no more of them
        /// than main bars.
        /// </summary>
        public void LimitRatioMaximum(int maximum)
        {
            ratioMaximum = Math.Max(maximum, 1);
            if (numericPerLayer.Value > ratioMaximum)
            {
                numericPerLayer.Value = ratioMaximum;
            }
            numericPerLayer.Maximum = ratioMaximum;
        }

        /// <summary>
        /// Ranges follow the section and the cover: a link is no wider than the bar circle and a
        /// spacer no deeper than the cover zone; lengths stay within the pile length.
        /// </summary>
        public void UpdateDimensions()
        {
            if (pileData == null || dimensionMapper == null)
            {
                return;
            }
            double width = pileData.Geometry.SectD > 0 ? pileData.Geometry.SectD : Math.Min(pileData.Geometry.SectB, pileData.Geometry.SectH);
            double inner = Math.Max(width - 2.0 * pileData.Tolerance, pileData.MinBarSize);
            double length = Math.Max(pileData.Geometry.SectL, pileData.MinBarSize);
            dimensionMapper.SetMinValue(0, true, pileData.MinBarSize);
            dimensionMapper.SetMaxValue(0, true, Math.Max(pileData.Tolerance, pileData.MinBarSize));
            dimensionMapper.SetMinValue(1, true, pileData.MinBarSize);
            dimensionMapper.SetMaxValue(1, true, length);
            dimensionMapper.SetMinValue(2, true, pileData.MinBarSize);
            dimensionMapper.SetMaxValue(2, true, length);
            dimensionMapper.SetMinValue(3, true, pileData.MinBarSize);
            dimensionMapper.SetMaxValue(3, true, inner);
        }

        private void FillBarLists()
        {
            comboSpacerBar.Items.Clear();
            comboLinkBar.Items.Clear();
            for (int i = 0; i < pileData.CollectionData.DataEntryCount(); i++)
            {
                string name = pileData.CollectionData.GetDataEntry(i).GetName();
                comboSpacerBar.Items.Add(name);
                comboLinkBar.Items.Add(name);
            }
        }

        private static void SelectIndex(ComboBox combo, int index)
        {
            if (combo.Items.Count == 0)
            {
                return;
            }
            combo.SelectedIndex = index >= 0 && index < combo.Items.Count ? index : 0;
        }

        private static decimal Clamp(int value, NumericUpDown box)
        {
            return Math.Min(Math.Max(value, box.Minimum), box.Maximum);
        }

        private void UpdateEnabled()
        {
            foreach (Control control in groupSpacers.Controls)
            {
                control.Enabled = control == checkSpacers || checkSpacers.Checked;
            }
            foreach (Control control in groupLinks.Controls)
            {
                control.Enabled = control == checkLinks || checkLinks.Checked;
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            groupSpacers.Text = "Spacer stirrups";
            groupSpacers.Location = new Point(3, 3);
            groupSpacers.Size = new Size(470, 185);
            checkSpacers.Text = "Add spacer stirrups";
            checkSpacers.Location = new Point(10, 20);
            checkSpacers.AutoSize = true;
            AddRow(groupSpacers, "Bar type", comboSpacerBar, 48);
            AddRow(groupSpacers, "Depth", editSpacerDepth, 75);
            AddRow(groupSpacers, "Width", editSpacerWidth, 102);
            AddRow(groupSpacers, "Layers", numericLayers, 129);
            AddRow(groupSpacers, "Stirrups per layer", numericPerLayer, 156);
            groupSpacers.Controls.Add(checkSpacers);
            groupLinks.Text = "Links at the pile head";
            groupLinks.Location = new Point(3, 194);
            groupLinks.Size = new Size(470, 131);
            checkLinks.Text = "Add links";
            checkLinks.Location = new Point(10, 20);
            checkLinks.AutoSize = true;
            AddRow(groupLinks, "Bar type", comboLinkBar, 48);
            AddRow(groupLinks, "Height", editLinkHeight, 75);
            AddRow(groupLinks, "Width", editLinkWidth, 102);
            groupLinks.Controls.Add(checkLinks);
            comboSpacerBar.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLinkBar.DropDownStyle = ComboBoxStyle.DropDownList;
            editSpacerDepth.Name = "editSpacerDepth";
            editSpacerWidth.Name = "editSpacerWidth";
            editLinkHeight.Name = "editLinkHeight";
            editLinkWidth.Name = "editLinkWidth";
            foreach (EditBox box in new EditBox[] { editSpacerDepth, editSpacerWidth, editLinkHeight, editLinkWidth })
            {
                box.Tag = "UC_SectionDim";
            }
            numericLayers.Minimum = 2;
            numericLayers.Maximum = 100;
            numericPerLayer.Minimum = 1;
            numericPerLayer.Maximum = ratioMaximum;
            checkSpacers.CheckedChanged += delegate { UpdateEnabled(); };
            checkLinks.CheckedChanged += delegate { UpdateEnabled(); };
            pictureBox.Location = new Point(480, 1);
            pictureBox.Size = new Size(265, 360);
            pictureBox.BackColor = Color.White;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.BackgroundImageLayout = ImageLayout.Center;
            pictureBox.BackgroundImage = REX.DReinfPile.Properties.Resources.BarsAddBitmap();
            Controls.Add(groupSpacers);
            Controls.Add(groupLinks);
            Controls.Add(pictureBox);
            Name = "AddBarControl";
            Size = new Size(750, 365);
            ResumeLayout(false);
        }

        private static void AddRow(GroupBox group, string text, Control control, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(25, top + 3);
            label.Size = new Size(200, 20);
            control.Location = new Point(230, top);
            control.Size = new Size(220, 21);
            group.Controls.Add(label);
            group.Controls.Add(control);
        }
    }
}
