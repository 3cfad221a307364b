using System.Windows.Forms;
using REX.Common;
using SpreadFootingRebar;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    /// <summary>
    /// Read-only page listing the bars found on the footing that this extension did not create.
    /// </summary>
    public class UserControlArbitrary : REXExtensionControl
    {
        private DataGridView dgvArbitrary;

        public UserControlArbitrary(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            dgvArbitrary = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dgvArbitrary).BeginInit();
            SuspendLayout();
            dgvArbitrary.AllowUserToAddRows = false;
            dgvArbitrary.AllowUserToDeleteRows = false;
            dgvArbitrary.ReadOnly = true;
            dgvArbitrary.Dock = DockStyle.Fill;
            dgvArbitrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvArbitrary.Name = "dgvArbitrary";
            dgvArbitrary.Columns.Add("colName", "Name");
            dgvArbitrary.Columns.Add("colCaption", "Bar");
            dgvArbitrary.Columns.Add("colDiameter", "Diameter");
            dgvArbitrary.Columns.Add("colCount", "Quantity");
            dgvArbitrary.Columns.Add("colNote", "Note");
            Controls.Add(dgvArbitrary);
            Name = "UserControlArbitrary";
            ((System.ComponentModel.ISupportInitialize)dgvArbitrary).EndInit();
            ResumeLayout(false);
        }

        public void SetDialog()
        {
            SpreadFootingData data = ((FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension).ExtensionData();
            dgvArbitrary.Rows.Clear();
            foreach (SpreadFootingData.BarRecord record in data.BarRecords.Records)
            {
                dgvArbitrary.Rows.Add(record.ItemName, record.ItemCaption, ThisExtension.Units.DisplayTextFromBase(record.ItemDiameter, REXUnits.EnumUnits.Dimensions_SectionDim, 1, true), record.ItemCount.ToString(), record.ItemNote);
            }
        }

        /// <summary>
        /// The page is read-only, so nothing goes back into the data.
        /// </summary>
        public void SetData()
        {
        }
    }
}
