using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using WallReinforcement;
using WallReinforcement.Extension;

namespace REX.DReinfWall.Resources.Dialogs
{
    /// <summary>
    /// Page L6 of template mode: the reinforcement found in the wall that this module did not
    /// create (WallData().Materials), one row per rebar set.
    /// </summary>
    internal class UserControlArbitrary : REXExtensionControl
    {
        private DataGridView dgvArbitrary;

        public UserControlArbitrary(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the stored rebar sets: style, shape, bar, material, diameter, number and length.
        /// </summary>
        public void SetDialog()
        {
            WallReinforcementExtension extension = (WallReinforcementExtension)ThisExtension;
            dgvArbitrary.Rows.Clear();
            foreach (ReinforcementSettingsData.MaterialEntry entry in extension.WallData().Materials.Entries)
            {
                dgvArbitrary.Rows.Add(entry.MaterialName, entry.MaterialNote, entry.MaterialGrade, entry.MaterialType,
                    extension.Units.DisplayTextFromBase(entry.MaterialCost, REXUnits.EnumUnits.Dimensions_SectionDim, true),
                    entry.MaterialCount.ToString(),
                    extension.Units.DisplayTextFromBase(entry.MaterialDensity, REXUnits.EnumUnits.Dimensions_Length, true));
            }
        }

        /// <summary>
        /// The page only shows what the wall holds; it writes nothing back.
        /// </summary>
        public void SetData()
        {
        }

        private void InitializeComponent()
        {
            dgvArbitrary = new DataGridView
            {
                Name = "dgvArbitrary",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            foreach (string header in new[] { "Style", "Shape", "Bar", "Material", "Diameter", "Number", "Length" })
            {
                dgvArbitrary.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = header, Name = "col" + header, ReadOnly = true });
            }
            SuspendLayout();
            Controls.Add(dgvArbitrary);
            Name = "UserControlArbitrary";
            Size = new Size(360, 300);
            ResumeLayout(false);
        }
    }
}
