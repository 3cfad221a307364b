using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using FootingReinforcement;
using REX.Common;

namespace ReinforcementBars
{
    /// <summary>
    /// Page of the bars that run along the footing: the bars across the width at the bottom, the
    /// bars inside the stirrups at the corners and at the sides, how far they reach past the footing
    /// ends and how many there are. Each bar group takes a size, a variant and a hook.
    /// </summary>
    internal class ReinforcementBarsControl : REXExtensionControl
    {
        private FootingReinforcementData data;
        private EditBoxBinder binder;
        private readonly DowelComboBox[] diameters = new DowelComboBox[3];
        private readonly DowelComboBox[] variants = new DowelComboBox[3];
        private readonly DowelComboBox[] hooks = new DowelComboBox[3];
        private readonly GroupBox[] groups = new GroupBox[3];
        private EditBox spacingBox;
        private EditBox leftBox;
        private EditBox rightBox;
        private EditBox countXBox;
        private EditBox countYBox;
        private CheckBox leftCheck;
        private CheckBox rightCheck;

        public ReinforcementBarsControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void RegisterControl()
        {
            DialogService.Register((ExtensionHost)ThisExtension, this);
        }

        /// <summary>Fills the lists from the data's options and shows the stored choices.</summary>
        public void LoadData()
        {
            ExtensionHost host = (ExtensionHost)ThisExtension;
            data = host.GetReinforcementData();
            FootingReinforcementData.TransverseRebar part = data.TransverseRebarPart;
            binder = new EditBoxBinder(host, 5, host.ThisApplication.Context2.Product.Type);
            binder.RegisterEditBox(0, spacingBox);
            binder.RegisterEditBox(1, leftBox);
            binder.RegisterEditBox(2, rightBox);
            binder.RegisterEditBox(3, countXBox);
            binder.RegisterEditBox(4, countYBox);
            binder.SetMinValue(0, true, part.MinCoverLimit());
            binder.SetMaxValue(0, true, part.MaxCover());
            binder.SetMinValue(1, true, 0.0);
            binder.SetMaxValue(1, true, part.MaxCoverLimit());
            binder.SetMinValue(2, true, 0.0);
            binder.SetMaxValue(2, true, part.MinCover());

            ReadOnlyCollection<BarDiameterItem> sizes = data.Options.BarSizes();
            ReadOnlyCollection<Angle> angles = data.Options.Angles();
            for (int i = 0; i < 3; i++)
            {
                diameters[i].FillDiameters(sizes);
                hooks[i].FillAngles(angles);
            }
            Show(0, part.CoverBarSize, part.CoverSpacing, part.FirstAngle);
            Show(1, part.MainBarSize, part.MainSpacing, part.SecondAngle);
            Show(2, part.SecondaryBarSize, part.SecondarySpacing, part.ThirdAngle);

            binder.SetValue(0, part.SelectedDiameter);
            binder.SetValue(1, part.MinDiameter);
            binder.SetValue(2, part.MaxDiameter);
            countXBox.Text = part.CountLimit.ToString();
            countYBox.Text = part.SpacingLimit.ToString();
            leftCheck.Checked = part.IsActive;
            rightCheck.Checked = part.IsLocked;
            RefreshForFootingType();
        }

        /// <summary>Writes the choices back, with the names that find them again after a load.</summary>
        public void SaveData()
        {
            if (data == null || binder == null)
                return;
            FootingReinforcementData.TransverseRebar part = data.TransverseRebarPart;
            FootingReinforcementData.OptionCollections options = data.Options;

            part.CoverBarSize = Selected<BarDiameterItem>(diameters[0]) ?? part.CoverBarSize;
            part.MainBarSize = Selected<BarDiameterItem>(diameters[1]) ?? part.MainBarSize;
            part.SecondaryBarSize = Selected<BarDiameterItem>(diameters[2]) ?? part.SecondaryBarSize;
            part.CoverSpacing = Selected<BarSpacingItem>(variants[0]) ?? part.CoverSpacing;
            part.MainSpacing = Selected<BarSpacingItem>(variants[1]) ?? part.MainSpacing;
            part.SecondarySpacing = Selected<BarSpacingItem>(variants[2]) ?? part.SecondarySpacing;
            part.FirstAngle = Selected<Angle>(hooks[0]) ?? part.FirstAngle;
            part.SecondAngle = Selected<Angle>(hooks[1]) ?? part.SecondAngle;
            part.ThirdAngle = Selected<Angle>(hooks[2]) ?? part.ThirdAngle;

            part.SpacingCodeIndex = options.IndexOfBarSizeItem(part.CoverBarSize);
            part.BarSizeIndex = options.IndexOfBarSizeItem(part.MainBarSize);
            part.AngleIndex = options.IndexOfBarSizeItem(part.SecondaryBarSize);
            part.AngleCodeIndex = options.IndexOfAngle(part.FirstAngle);
            part.LengthIndex = options.IndexOfAngle(part.SecondAngle);
            part.LengthCountIndex = options.IndexOfAngle(part.ThirdAngle);
            part.LengthCodeIndex = part.CoverBarSize.IndexOfSpacing(part.CoverSpacing);
            part.SpacingIndex = part.MainBarSize.IndexOfSpacing(part.MainSpacing);
            part.SpacingCountIndex = part.SecondaryBarSize.IndexOfSpacing(part.SecondarySpacing);

            part.CoverLabel = part.CoverBarSize.GetName();
            part.BarSizeLabel = part.MainBarSize.GetName();
            part.AngleLabel = part.SecondaryBarSize.GetName();
            part.OptionsLabel = part.FirstAngle.GetName();
            part.LengthLabel = part.SecondAngle.GetName();
            part.TagLabel = part.ThirdAngle.GetName();
            part.UnitLabel = part.CoverSpacing.ToString();
            part.SpacingLabel = part.MainSpacing.ToString();
            part.NoteLabel = part.SecondarySpacing.ToString();

            part.SelectedDiameter = binder.GetValue(0);
            part.MinDiameter = binder.GetValue(1);
            part.MaxDiameter = binder.GetValue(2);
            int count;
            if (int.TryParse(countXBox.Text, out count))
                part.CountLimit = count;
            if (int.TryParse(countYBox.Text, out count))
                part.SpacingLimit = count;
            part.IsActive = leftCheck.Checked;
            part.IsLocked = rightCheck.Checked;
        }

        /// <summary>
        /// The bars inside the stirrups (first and second group) exist only where a wall stands on
        /// the footing; a footing that is not reinforced leaves the whole page off.
        /// </summary>
        public void RefreshForFootingType()
        {
            FootingKind kind = ((ExtensionHost)ThisExtension).GetFootingKind();
            bool any = kind != FootingKind.NotReinforced;
            bool wall = kind == FootingKind.ConstantWall || kind == FootingKind.VariableWall || kind == FootingKind.ArcWall;
            groups[0].Enabled = any && wall;
            groups[1].Enabled = any && wall;
            groups[2].Enabled = any;
            countXBox.Enabled = any && wall;
            countYBox.Enabled = any && wall;
        }

        private void Show(int group, BarDiameterItem size, BarSpacingItem variant, Angle hook)
        {
            if (diameters[group].Items.Count > 0)
                diameters[group].SelectItem(size);
            if (variants[group].Items.Count > 0)
                variants[group].SelectItem(variant);
            if (hooks[group].Items.Count > 0)
                hooks[group].SelectItem(hook);
        }

        private static T Selected<T>(DowelComboBox combo) where T : class
        {
            return combo.GetSelectedItem() as T;
        }

        private void OnDiameterChanged(int group)
        {
            BarDiameterItem size = diameters[group].GetSelectedItem() as BarDiameterItem;
            object previous = variants[group].GetSelectedItem();
            variants[group].Items.Clear();
            if (size == null)
                return;
            variants[group].FillSpacings(size.GetSpacings());
            variants[group].SelectItem(previous);
            if (variants[group].SelectedIndex < 0 && variants[group].Items.Count > 0)
                variants[group].SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            string[] titles = { "Bars between the corners of the stirrups", "Corner bars in the stirrups", "Bars across the width" };
            SuspendLayout();
            for (int i = 0; i < 3; i++)
            {
                int group = i;
                groups[i] = new GroupBox { Text = titles[i], Location = new Point(8, 8 + 88 * i), Size = new Size(420, 82), Name = "groupBox" + (i + 1) };
                diameters[i] = new DowelComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 20), Size = new Size(120, 21), Name = "comboBoxDiameter" + (i + 1) };
                variants[i] = new DowelComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(240, 20), Size = new Size(170, 21), Name = "comboBoxSteel" + (i + 1) };
                hooks[i] = new DowelComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 50), Size = new Size(300, 21), Name = "comboBoxHook" + (i + 1) };
                diameters[i].SelectedIndexChanged += delegate(object sender, EventArgs e) { OnDiameterChanged(group); };
                groups[i].Controls.Add(new Label { Text = "Bar", Location = new Point(8, 23), AutoSize = true });
                groups[i].Controls.Add(new Label { Text = "Hook", Location = new Point(8, 53), AutoSize = true });
                groups[i].Controls.Add(diameters[i]);
                groups[i].Controls.Add(variants[i]);
                groups[i].Controls.Add(hooks[i]);
                Controls.Add(groups[i]);
            }
            spacingBox = NewBox("editBoxSpacing", "UC_SectionDim,1", 280);
            leftBox = NewBox("editBoxLeft", "UC_SectionDim,1", 310);
            rightBox = NewBox("editBoxRight", "UC_SectionDim,1", 340);
            countXBox = NewBox("editBoxCountX", "", 370);
            countYBox = NewBox("editBoxCountY", "", 400);
            AddLabel("Spacing across the width", 283);
            AddLabel("Past the start of the footing", 313);
            AddLabel("Past the end of the footing", 343);
            AddLabel("Top bars in the stirrups", 373);
            AddLabel("Side bars in the stirrups", 403);
            leftCheck = new CheckBox { Text = "At the start", Location = new Point(340, 310), AutoSize = true, Name = "checkBoxLeft" };
            rightCheck = new CheckBox { Text = "At the end", Location = new Point(340, 340), AutoSize = true, Name = "checkBoxRight" };
            Controls.Add(leftCheck);
            Controls.Add(rightCheck);
            Name = "ReinforcementBarsControl";
            Size = new Size(440, 440);
            ResumeLayout(false);
        }

        private EditBox NewBox(string name, string unit, int y)
        {
            EditBox box = new EditBox { Name = name, Tag = unit, Location = new Point(230, y), Size = new Size(100, 20), TextAlign = HorizontalAlignment.Right };
            Controls.Add(box);
            return box;
        }

        private void AddLabel(string text, int y)
        {
            Controls.Add(new Label { Text = text, Location = new Point(8, y), AutoSize = true });
        }
    }
}
