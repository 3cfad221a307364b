using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.DReinfSlabOpening.Resources.Strings;

namespace REX.DReinfSlabOpening.Resources.Dialogs
{
    /// <summary>
    /// Page listing the bars the host floor already holds that this extension did not make (read
    /// when the openings are selected), so the user sees them beside the new ones. The page only
    /// shows them; there is nothing to write back.
    /// </summary>
    public class UserControlArbitrary : REXExtensionControl
    {
        private ListView listView1;

        public UserControlArbitrary(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void SetLayout()
        {
        }

        public void SetDialog()
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
            SlabOpeningExtension.SlabOpeningData data = extension.GetDataStore();
            listView1.Items.Clear();
            foreach (SlabOpeningExtension.SlabOpeningData.RebarSpec spec in data.RebarSpecs.Specs)
            {
                ListViewItem item = new ListViewItem(spec.Name ?? "");
                item.SubItems.Add(spec.Standard ?? "");
                item.SubItems.Add(spec.Grade ?? "");
                item.SubItems.Add(spec.Diameter ?? "");
                item.SubItems.Add(extension.Units.DisplayTextFromBase(spec.Length, REXUnits.EnumUnits.Dimensions_SectionDim, 1, true));
                listView1.Items.Add(item);
            }
        }

        public void SetData()
        {
        }

        private void InitializeComponent()
        {
            listView1 = new ListView();
            SuspendLayout();
            listView1.View = View.Details;
            listView1.FullRowSelect = true;
            listView1.Dock = DockStyle.Fill;
            listView1.Columns.Add(Texts.ExistingBarsColumnName(), 100);
            listView1.Columns.Add(Texts.ExistingBarsColumnShape(), 80);
            listView1.Columns.Add(Texts.ExistingBarsColumnType(), 100);
            listView1.Columns.Add(Texts.ExistingBarsColumnSteel(), 120);
            listView1.Columns.Add(Texts.ExistingBarsColumnDiameter(), 100);
            Controls.Add(listView1);
            Name = "UserControlArbitrary";
            Size = new Size(570, 270);
            ResumeLayout(false);
        }
    }
}
