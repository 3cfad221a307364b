using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using BarCountItems;
using BarLayers;
using BarPlacements;
using ImageComboControls;
using REX.Common;
using REX.Common.Engine.Controls;
using RebarColumn2;

namespace LongitudinalBars
{
    /// <summary>
    /// Page L3: the longitudinal bars (bar type, number along each side or round the circle,
    /// hooks) and how they continue at the top of the column: straight, extended, lapped with
    /// dowels, or cranked.
    /// </summary>
    internal class LongitudinalBarsControl : REXExtensionControl
    {
        private RebarColumnData columnData;
        private bool isLoaded;
        private GroupBox groupBars;
        private GroupBox groupTop;
        private ItemComboBox comboBarType;
        private ItemComboBox comboBarPlacement;
        private ItemComboBox comboHookBottom;
        private ItemComboBox comboHookTop;
        private NumericUpDown numberWidth;
        private NumericUpDown numberHeight;
        private NumericUpDown numberCircle;
        private Label labelWidth;
        private Label labelHeight;
        private Label labelCircle;
        private ImageComboBox comboTopType;
        private ImageList imageTopTypes;
        private ItemComboBox comboDowelType;
        private ItemComboBox comboDowelPlacement;
        private ItemComboBox comboDowelHookBottom;
        private ItemComboBox comboDowelHookTop;
        private NumericUpDown numberLapFactor;
        private EditBox editCrankTop;
        private EditBox editCrankStart;
        private EditBox editCrankOffset;
        private PictureBox pictureTop;

        public LongitudinalBarsControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void RegisterControl()
        {
            CdEVHovD2nNfZwFDS7.ControlRegistry.khX2YU9Px((ColumnCore.ColumnExtension)ThisExtension, this);
        }

        /// <summary>
        /// Fills the lists from the data's item lists and shows the stored choices.
        /// </summary>
        public void LoadData()
        {
            isLoaded = false;
            columnData = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
            RebarColumnData.ReinforcementParams p = columnData.Parameters;
            FillItems(comboBarType, comboHookBottom, comboHookTop);
            FillItems(comboDowelType, comboDowelHookBottom, comboDowelHookTop);
            comboBarType.NycVAypmO(p.MainSection);
            FillPlacements(comboBarType, comboBarPlacement, p.MainElement);
            comboDowelType.NycVAypmO(p.SecondarySection);
            FillPlacements(comboDowelType, comboDowelPlacement, p.SecondaryElement);
            comboHookBottom.NycVAypmO(p.MainBar);
            comboHookTop.NycVAypmO(p.LinkBar);
            comboDowelHookBottom.NycVAypmO(p.SecondaryBar);
            comboDowelHookTop.NycVAypmO(p.TertiaryBar);
            numberWidth.Value = Clamp(numberWidth, p.MinMainDiameter);
            numberHeight.Value = Clamp(numberHeight, p.MinLinkDiameter);
            numberCircle.Value = Clamp(numberCircle, p.MinSpacing);
            numberLapFactor.Value = Clamp(numberLapFactor, p.MinLength);
            ThisExtension.DFM.AddUnitObject(editCrankTop, REXUnits.EnumUnits.Dimensions_StructureDim, 1);
            ThisExtension.DFM.AddUnitObject(editCrankStart, REXUnits.EnumUnits.Dimensions_StructureDim, 1);
            ThisExtension.DFM.AddUnitObject(editCrankOffset, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
            ThisExtension.DFM.SetBaseMinValue(editCrankTop, true, 0.0);
            ThisExtension.DFM.SetBaseMinValue(editCrankStart, true, 0.0);
            ThisExtension.DFM.SetBaseMaxValue(editCrankOffset, true, p.SectionCover());
            ThisExtension.DFM.SetDataBase(editCrankTop, p.TopOffset);
            ThisExtension.DFM.SetDataBase(editCrankStart, p.BarOffset);
            ThisExtension.DFM.SetDataBase(editCrankOffset, p.LinkDepth);
            int mode = p.ConfigMode;
            comboTopType.SelectedIndex = mode >= 1 && mode <= comboTopType.Items.Count ? mode - 1 : 1;
            isLoaded = true;
            NycVAypmO();
        }

        /// <summary>
        /// Writes the choices back, with the names and positions the data resolves them by.
        /// </summary>
        public void SaveData()
        {
            if (columnData == null)
                return;
            RebarColumnData.ReinforcementParams p = columnData.Parameters;
            RebarColumnData.ItemCollection items = columnData.Items;
            p.MainSection = comboBarType.yf() as LayerGroup;
            p.MainElement = comboBarPlacement.yf() as BarPlacement;
            p.SecondarySection = comboDowelType.yf() as LayerGroup;
            p.SecondaryElement = comboDowelPlacement.yf() as BarPlacement;
            p.MainBar = comboHookBottom.yf() as BarItem;
            p.LinkBar = comboHookTop.yf() as BarItem;
            p.SecondaryBar = comboDowelHookBottom.yf() as BarItem;
            p.TertiaryBar = comboDowelHookTop.yf() as BarItem;
            p.MainBarCount = items.IndexOfSection(p.MainSection);
            p.SecondaryIndex = items.IndexOfSection(p.SecondarySection);
            p.MainBarIndex = items.IndexOfAngle(p.MainBar);
            p.TertiaryIndex = items.IndexOfAngle(p.LinkBar);
            p.LinkBarCount = items.IndexOfAngle(p.SecondaryBar);
            p.TertiaryCount = items.IndexOfAngle(p.TertiaryBar);
            p.LinkBarIndex = p.MainSection != null ? p.MainSection.pb(p.MainElement) : -1;
            p.SecondaryCount = p.SecondarySection != null ? p.SecondarySection.pb(p.SecondaryElement) : -1;
            p.MainSectionName = p.MainSection != null ? p.MainSection.GetName() : "";
            p.SecondarySectionName = p.SecondarySection != null ? p.SecondarySection.GetName() : "";
            p.MainElementName = p.MainElement != null ? p.MainElement.ToString() : "";
            p.SecondaryElementName = p.SecondaryElement != null ? p.SecondaryElement.ToString() : "";
            p.MainBarGroup = p.MainBar != null ? p.MainBar.GetName() : "";
            p.TertiaryGroup = p.LinkBar != null ? p.LinkBar.GetName() : "";
            p.LinkName = p.SecondaryBar != null ? p.SecondaryBar.GetName() : "";
            p.QuaternaryGroup = p.TertiaryBar != null ? p.TertiaryBar.GetName() : "";
            p.MinMainDiameter = (double)numberWidth.Value;
            p.MinLinkDiameter = (double)numberHeight.Value;
            p.MinSpacing = (double)numberCircle.Value;
            p.MinLength = (double)numberLapFactor.Value;
            p.ConfigMode = comboTopType.SelectedIndex + 1;
            p.TopOffset = ThisExtension.DFM.GetDataBase(editCrankTop);
            p.BarOffset = ThisExtension.DFM.GetDataBase(editCrankStart);
            p.LinkDepth = ThisExtension.DFM.GetDataBase(editCrankOffset);
        }

        /// <summary>
        /// How the bars continue at the top, as chosen on the page.
        /// </summary>
        public MaterialModels.ClearanceRule DfrE0vYWH()
        {
            return (MaterialModels.ClearanceRule)(comboTopType.SelectedIndex + 1);
        }

        /// <summary>
        /// Height, from the column base, up to where cranked bars stay straight.
        /// </summary>
        public double pr()
        {
            if (columnData == null)
                return 0.0;
            return columnData.Section.Height - ThisExtension.DFM.GetDataBase(editCrankStart);
        }

        /// <summary>
        /// The stirrup type changed: the fields are brought in line again.
        /// </summary>
        public void ZoGGefT5x()
        {
            UpdateState();
        }

        /// <summary>
        /// The section type changed: a round section takes the number of bars round the circle,
        /// the others the number along each side.
        /// </summary>
        public void NycVAypmO()
        {
            UpdateState();
        }

        private void UpdateState()
        {
            if (!isLoaded)
                return;
            bool round = columnData.Section.SectType == 7;
            labelWidth.Enabled = numberWidth.Enabled = !round;
            labelHeight.Enabled = numberHeight.Enabled = !round;
            labelCircle.Enabled = numberCircle.Enabled = round;
            MaterialModels.ClearanceRule rule = DfrE0vYWH();
            bool lapped = rule == MaterialModels.ClearanceRule.Lapped;
            bool cranked = rule == MaterialModels.ClearanceRule.Cranked;
            comboDowelType.Enabled = comboDowelPlacement.Enabled = lapped;
            comboDowelHookBottom.Enabled = comboDowelHookTop.Enabled = lapped;
            numberLapFactor.Enabled = rule != MaterialModels.ClearanceRule.Straight;
            editCrankTop.Enabled = editCrankStart.Enabled = editCrankOffset.Enabled = cranked;
            if (comboTopType.SelectedIndex >= 0 && comboTopType.SelectedIndex < imageTopTypes.Images.Count)
                pictureTop.Image = imageTopTypes.Images[comboTopType.SelectedIndex];
        }

        private void FillItems(ItemComboBox types, ItemComboBox hookBottom, ItemComboBox hookTop)
        {
            types.Items.Clear();
            hookBottom.Items.Clear();
            hookTop.Items.Clear();
            types.X2A2f6NSr(columnData.Items.Sections());
            hookBottom.oa6jwVRHo(columnData.Items.Angles());
            hookTop.oa6jwVRHo(columnData.Items.Angles());
        }

        private void FillPlacements(ItemComboBox types, ItemComboBox placements, BarPlacement selected)
        {
            placements.Items.Clear();
            LayerGroup group = types.yf() as LayerGroup;
            if (group == null)
                return;
            placements.ZoGGefT5x(group.pc());
            placements.NycVAypmO(selected);
            if (placements.yf() == null && placements.Items.Count > 0)
                placements.SelectedIndex = 0;
        }

        private static decimal Clamp(NumericUpDown box, double value)
        {
            decimal v = (decimal)Math.Round(value);
            if (v < box.Minimum)
                v = box.Minimum;
            if (v > box.Maximum)
                v = box.Maximum;
            return v;
        }

        private void comboBarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
                FillPlacements(comboBarType, comboBarPlacement, null);
        }

        private void comboDowelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
                FillPlacements(comboDowelType, comboDowelPlacement, null);
        }

        private void comboTopType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateState();
            ColumnCore.ColumnExtension ext = (ColumnCore.ColumnExtension)ThisExtension;
            if (isLoaded && ext.StirrupControl != null)
                ext.StirrupControl.UpdateHeightFromSlab();
        }

        private void InitializeComponent()
        {
            groupBars = new GroupBox();
            groupTop = new GroupBox();
            comboBarType = new ItemComboBox();
            comboBarPlacement = new ItemComboBox();
            comboHookBottom = new ItemComboBox();
            comboHookTop = new ItemComboBox();
            numberWidth = new NumericUpDown();
            numberHeight = new NumericUpDown();
            numberCircle = new NumericUpDown();
            labelWidth = new Label();
            labelHeight = new Label();
            labelCircle = new Label();
            comboTopType = new ImageComboBox();
            imageTopTypes = new ImageList();
            comboDowelType = new ItemComboBox();
            comboDowelPlacement = new ItemComboBox();
            comboDowelHookBottom = new ItemComboBox();
            comboDowelHookTop = new ItemComboBox();
            numberLapFactor = new NumericUpDown();
            editCrankTop = new EditBox();
            editCrankStart = new EditBox();
            editCrankOffset = new EditBox();
            pictureTop = new PictureBox();
            SuspendLayout();

            groupBars.Text = "Longitudinal bars";
            groupBars.SetBounds(8, 8, 420, 216);
            int y = 22;
            AddRow(groupBars, "Bar type", comboBarType, ref y);
            AddRow(groupBars, "Material", comboBarPlacement, ref y);
            labelWidth.Text = "Bars along b";
            AddRow(groupBars, labelWidth, numberWidth, ref y);
            labelHeight.Text = "Bars along h";
            AddRow(groupBars, labelHeight, numberHeight, ref y);
            labelCircle.Text = "Bars round the circle";
            AddRow(groupBars, labelCircle, numberCircle, ref y);
            AddRow(groupBars, "Hook at the bottom", comboHookBottom, ref y);
            AddRow(groupBars, "Hook at the top", comboHookTop, ref y);
            numberWidth.Minimum = 2;
            numberWidth.Maximum = 50;
            numberHeight.Minimum = 2;
            numberHeight.Maximum = 50;
            numberCircle.Minimum = 4;
            numberCircle.Maximum = 100;

            groupTop.Text = "Bars at the top of the column";
            groupTop.SetBounds(8, 232, 420, 270);
            y = 22;
            comboTopType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboTopType.ItemHeight = 34;
            imageTopTypes.ImageSize = new Size(32, 32);
            imageTopTypes.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboBar1Bitmap);
            imageTopTypes.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboBar2Bitmap);
            imageTopTypes.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboBar3Bitmap);
            imageTopTypes.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboBar4Bitmap);
            comboTopType.SetImageList(imageTopTypes);
            for (int i = 0; i < imageTopTypes.Images.Count; i++)
                comboTopType.Items.Add(new ImageComboItem(i));
            AddRow(groupTop, "Type", comboTopType, ref y);
            AddRow(groupTop, "Dowel bar type", comboDowelType, ref y);
            AddRow(groupTop, "Dowel material", comboDowelPlacement, ref y);
            AddRow(groupTop, "Dowel hook at the bottom", comboDowelHookBottom, ref y);
            AddRow(groupTop, "Dowel hook at the top", comboDowelHookTop, ref y);
            AddRow(groupTop, "Lap length (x diameter)", numberLapFactor, ref y);
            AddRow(groupTop, "Crank end below the top", editCrankTop, ref y);
            AddRow(groupTop, "Crank start below the top", editCrankStart, ref y);
            AddRow(groupTop, "Crank offset", editCrankOffset, ref y);
            numberLapFactor.Minimum = 10;
            numberLapFactor.Maximum = 1000;
            editCrankTop.Name = "editCrankTop";
            editCrankStart.Name = "editCrankStart";
            editCrankOffset.Name = "editCrankOffset";

            pictureTop.SetBounds(440, 240, 96, 96);
            pictureTop.SizeMode = PictureBoxSizeMode.Zoom;

            comboBarType.SelectedIndexChanged += comboBarType_SelectedIndexChanged;
            comboDowelType.SelectedIndexChanged += comboDowelType_SelectedIndexChanged;
            comboTopType.SelectedIndexChanged += comboTopType_SelectedIndexChanged;

            Controls.Add(groupBars);
            Controls.Add(groupTop);
            Controls.Add(pictureTop);
            Name = "LongitudinalBarsControl";
            Size = new Size(560, 510);
            ResumeLayout(false);
        }

        private static void AddRow(GroupBox group, string text, Control input, ref int y)
        {
            Label label = new Label();
            label.Text = text;
            AddRow(group, label, input, ref y);
        }

        private static void AddRow(GroupBox group, Label label, Control input, ref int y)
        {
            label.SetBounds(10, y + 3, 200, 20);
            input.SetBounds(215, y, 190, 22);
            group.Controls.Add(label);
            group.Controls.Add(input);
            y += 27;
        }
    }
}
