using System.Windows.Forms;
using REX.Common;
using RebarColumn2;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// Page L4: the reinforcement made by the last run, one row per component (bar group or
    /// stirrup zone), read-only.
    /// </summary>
    public class UserControlArbitrary : REXExtensionControl
    {
        private DataGridView grid;

        public UserControlArbitrary(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void SetLayout()
        {
        }

        /// <summary>
        /// Shows the components in their order.
        /// </summary>
        public void SetDialog()
        {
            RebarColumnData data = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
            grid.Rows.Clear();
            foreach (RebarColumnData.ComponentEntry entry in data.Entries.Entries)
            {
                grid.Rows.Add(entry.Name, entry.Category, entry.Description, entry.Order,
                    ThisExtension.Units.DisplayTextFromBase(entry.Length, REXUnits.EnumUnits.Dimensions_StructureDim, true));
            }
        }

        /// <summary>
        /// Nothing is edited on this page.
        /// </summary>
        public void SetData()
        {
        }

        private void InitializeComponent()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("colName", "Bar");
            grid.Columns.Add("colCategory", "Kind");
            grid.Columns.Add("colDescription", "Description");
            grid.Columns.Add("colCount", "Number");
            grid.Columns.Add("colLength", "Length");
            Controls.Add(grid);
            Name = "UserControlArbitrary";
        }
    }
}
