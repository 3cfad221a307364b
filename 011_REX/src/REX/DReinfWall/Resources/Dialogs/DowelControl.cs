using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using ItemComboBoxes;
using LoadStatuses;
using RebarData2;
using RebarHooks;
using RebarSpecs;
using REX.Common;
using UnitBinding;
using WallReinforcement;
using WallReinforcement.Extension;

namespace REX.DReinfWall.Resources.Dialogs
{
    /// <summary>
    /// Page L3, the dowels: the bar, bar size and hook of the horizontal dowels (at the wall's start
    /// and end) and of the vertical dowels (at its top), the kind of each dowel and its lengths in
    /// and out of the wall. It edits the wall data's dowel settings (WallData().Stirrups).
    /// </summary>
    internal class DowelControl : REXExtensionControl
    {
        /// <summary>Dowel kinds offered, in the combo order.</summary>
        private static readonly LoadStatus[] Kinds = { LoadStatus.Active, LoadStatus.Inactive, LoadStatus.Pending };
        private static readonly string[] KindNames = { "Straight", "Bent 90 deg.", "Bent 180 deg." };

        private ReinforcementSettingsData settingsData;
        private UnitBinder unitBinder;

        private readonly ItemComboBox[] specCombos = new ItemComboBox[2];
        private readonly ItemComboBox[] barCombos = new ItemComboBox[2];
        private readonly ItemComboBox[] hookCombos = new ItemComboBox[2];
        private readonly ComboBox[] kindCombos = new ComboBox[3];
        private readonly EditBox[] lengthBoxes = new EditBox[6];

        public DowelControl(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        public void RegisterControl()
        {
            App.FormControls.FormControls2.LocalizeUserControl(ThisExtension, this);
        }

        /// <summary>
        /// Fills the lists from the wall data's catalogue and shows the stored dowels. Lengths are
        /// bound as: 0/1 start out/in, 2/3 end out/in, 4/5 top out/in.
        /// </summary>
        public void LoadSettings()
        {
            WallReinforcementExtension extension = (WallReinforcementExtension)ThisExtension;
            settingsData = extension.WallData();
            unitBinder = new UnitBinder(extension, lengthBoxes.Length, extension.ThisApplication.Context2.Product.Type);
            for (int i = 0; i < lengthBoxes.Length; i++)
            {
                unitBinder.BindEditBoxAtIndex(i, lengthBoxes[i]);
            }
            ReinforcementSettingsData.StirrupParameters dowels = settingsData.Stirrups;
            double[] max = { dowels.MaxStirrupSpacing(), dowels.MaxCoverStart(), dowels.MaxCoverEnd(), dowels.MaxCoverSide(), dowels.MaxCoverTop(), dowels.MaxCoverBottom() };
            double[] min = { dowels.MinStirrupSpacing(), dowels.MinCoverStart(), dowels.MinCoverEnd(), dowels.MinCoverSide(), dowels.MinCoverTop(), dowels.MinCoverBottom() };
            double[] values = { dowels.StirrupSpacing, dowels.StirrupCoverStart, dowels.StirrupCoverEnd, dowels.StirrupCoverSide, dowels.StirrupCoverTop, dowels.StirrupCoverBottom };
            for (int i = 0; i < lengthBoxes.Length; i++)
            {
                unitBinder.SetMaxDisplayRangeByIndex(i, true, max[i]);
                unitBinder.SetMinDisplayRangeByIndex(i, true, min[i]);
                unitBinder.SetDisplayValueByIndex(i, values[i]);
            }
            for (int i = 0; i < 2; i++)
            {
                specCombos[i].AddRebarSpecs(settingsData.Units.GetCategories());
                hookCombos[i].AddHooks(settingsData.Units.GetDefinitions());
            }
            // The spec is selected before the bar, because selecting a spec refills its bar list.
            SelectSpecAndBar(0, dowels.MainCategory, dowels.MainBar);
            SelectSpecAndBar(1, dowels.ExtraCategory, dowels.ExtraBar);
            hookCombos[0].SelectItem(dowels.MainHook);
            hookCombos[1].SelectItem(dowels.ExtraHook);
            kindCombos[0].SelectedIndex = Math.Max(0, Array.IndexOf(Kinds, dowels.StartStatus));
            kindCombos[1].SelectedIndex = Math.Max(0, Array.IndexOf(Kinds, dowels.MiddleStatus));
            kindCombos[2].SelectedIndex = Math.Max(0, Array.IndexOf(Kinds, dowels.EndStatus));
        }

        /// <summary>
        /// Writes the page back into the wall data's dowel settings (nothing before LoadSettings).
        /// </summary>
        public void SaveSettings()
        {
            if (settingsData == null || unitBinder == null)
            {
                return;
            }
            ReinforcementSettingsData.StirrupParameters dowels = settingsData.Stirrups;
            dowels.StirrupSpacing = unitBinder.GetBaseValueByIndex(0);
            dowels.StirrupCoverStart = unitBinder.GetBaseValueByIndex(1);
            dowels.StirrupCoverEnd = unitBinder.GetBaseValueByIndex(2);
            dowels.StirrupCoverSide = unitBinder.GetBaseValueByIndex(3);
            dowels.StirrupCoverTop = unitBinder.GetBaseValueByIndex(4);
            dowels.StirrupCoverBottom = unitBinder.GetBaseValueByIndex(5);
            dowels.StartStatus = Kinds[Math.Max(0, kindCombos[0].SelectedIndex)];
            dowels.MiddleStatus = Kinds[Math.Max(0, kindCombos[1].SelectedIndex)];
            dowels.EndStatus = Kinds[Math.Max(0, kindCombos[2].SelectedIndex)];

            dowels.MainCategory = specCombos[0].GetSelectedItem() as RebarSpec;
            dowels.MainBar = barCombos[0].GetSelectedItem() as BarParameters;
            dowels.MainHook = hookCombos[0].GetSelectedItem() as RebarHook;
            dowels.ExtraCategory = specCombos[1].GetSelectedItem() as RebarSpec;
            dowels.ExtraBar = barCombos[1].GetSelectedItem() as BarParameters;
            dowels.ExtraHook = hookCombos[1].GetSelectedItem() as RebarHook;
            // The names and indices let Validate find the same catalogue entries after a reload.
            dowels.MainCategoryIndex = settingsData.Units.IndexOfCategory(dowels.MainCategory);
            dowels.ExtraCategoryIndex = settingsData.Units.IndexOfCategory(dowels.ExtraCategory);
            dowels.MainHookIndex = settingsData.Units.IndexOfDefinition(dowels.MainHook);
            dowels.ExtraHookIndex = settingsData.Units.IndexOfDefinition(dowels.ExtraHook);
            dowels.MainBarIndex = dowels.MainCategory != null ? dowels.MainCategory.IndexOf(dowels.MainBar) : 0;
            dowels.ExtraBarIndex = dowels.ExtraCategory != null ? dowels.ExtraCategory.IndexOf(dowels.ExtraBar) : 0;
            dowels.MainCategoryName = dowels.MainCategory != null ? dowels.MainCategory.GetFamilyName() : "";
            dowels.ExtraCategoryName = dowels.ExtraCategory != null ? dowels.ExtraCategory.GetFamilyName() : "";
            dowels.MainHookName = dowels.MainHook != null ? dowels.MainHook.GetFamilyName() : "";
            dowels.ExtraHookName = dowels.ExtraHook != null ? dowels.ExtraHook.GetFamilyName() : "";
            dowels.MainBarName = dowels.MainBar != null && dowels.MainBar.Material != null ? dowels.MainBar.Material.Name() : "";
            dowels.ExtraBarName = dowels.ExtraBar != null && dowels.ExtraBar.Material != null ? dowels.ExtraBar.Material.Name() : "";
        }

        private void SelectSpecAndBar(int group, RebarSpec spec, BarParameters bar)
        {
            specCombos[group].SelectItem(spec);
            barCombos[group].SelectItem(bar);
            if (barCombos[group].SelectedIndex < 0 && barCombos[group].Items.Count > 0)
            {
                barCombos[group].SelectedIndex = 0;
            }
        }

        private void OnSpecChanged(int group)
        {
            RebarSpec spec = specCombos[group].GetSelectedItem() as RebarSpec;
            barCombos[group].Items.Clear();
            if (spec != null)
            {
                barCombos[group].AddBars(spec.GetItems());
                if (barCombos[group].Items.Count > 0)
                {
                    barCombos[group].SelectedIndex = 0;
                }
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox horizontal = NewGroup("Horizontal dowels (start and end)", 8, 8, 280);
            AddBarRows(horizontal, 0, 20);
            kindCombos[0] = AddKind(horizontal, "Start", 110);
            kindCombos[1] = AddKind(horizontal, "End", 138);
            lengthBoxes[0] = AddLength(horizontal, "Start, out of the wall", 166);
            lengthBoxes[1] = AddLength(horizontal, "Start, in the wall", 194);
            lengthBoxes[2] = AddLength(horizontal, "End, out of the wall", 222);
            lengthBoxes[3] = AddLength(horizontal, "End, in the wall", 250);
            GroupBox vertical = NewGroup("Vertical dowels (top)", 8, 296, 196);
            AddBarRows(vertical, 1, 20);
            kindCombos[2] = AddKind(vertical, "Top", 110);
            lengthBoxes[4] = AddLength(vertical, "Out of the wall", 138);
            lengthBoxes[5] = AddLength(vertical, "In the wall", 166);
            Controls.Add(horizontal);
            Controls.Add(vertical);
            Name = "DowelControl";
            Size = new Size(360, 500);
            ResumeLayout(false);
        }

        private static GroupBox NewGroup(string text, int x, int y, int height)
        {
            return new GroupBox { Text = text, Location = new Point(x, y), Size = new Size(340, height) };
        }

        private void AddBarRows(GroupBox group, int index, int y)
        {
            specCombos[index] = new ItemComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            barCombos[index] = new ItemComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            hookCombos[index] = new ItemComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            AddRow(group, "Bar type", specCombos[index], y);
            AddRow(group, "Bar", barCombos[index], y + 28);
            AddRow(group, "Hook", hookCombos[index], y + 56);
            specCombos[index].SelectedIndexChanged += delegate { OnSpecChanged(index); };
        }

        private static ComboBox AddKind(GroupBox group, string text, int y)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(KindNames);
            AddRow(group, text, combo, y);
            return combo;
        }

        private static EditBox AddLength(GroupBox group, string text, int y)
        {
            EditBox box = new EditBox { Tag = "UC_SectionDim", Name = "dowelLength" + y.ToString() + group.Text.Length.ToString() };
            AddRow(group, text, box, y);
            return box;
        }

        private static void AddRow(GroupBox group, string text, Control input, int y)
        {
            group.Controls.Add(new Label { Text = text, Location = new Point(10, y + 3), Size = new Size(170, 20) });
            input.Location = new Point(190, y);
            input.Size = new Size(140, 22);
            group.Controls.Add(input);
        }
    }
}
