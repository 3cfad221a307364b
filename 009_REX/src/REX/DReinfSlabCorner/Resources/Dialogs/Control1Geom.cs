using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using REX.Common;
using REX.DReinfSlabCorner.Main;
using REX.DReinfSlabCorner.Resources.Strings;
using SlabCornerAddIn;

namespace REX.DReinfSlabCorner.Resources.Dialogs
{
    /// <summary>
    /// Geometry page (L1): the selected slab and the list of its corners that take the reinforcement — number,
    /// position, angle and the largest side of bars that fits there. The geometry is read from the CAD host, so
    /// the page shows it and changes nothing.
    /// </summary>
    public class Control1Geom : REXExtensionControl
    {
        private Label labelSlab;
        private ListView listCorners;

        public Control1Geom(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelSlab = new Label { Name = "labelSlab", Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            listCorners = new ListView { Name = "listCorners", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            listCorners.Columns.Add(Texts.GeomCorner(), 60);
            listCorners.Columns.Add("X", 70);
            listCorners.Columns.Add("Y", 70);
            listCorners.Columns.Add(Texts.GeomAngle(), 60);
            listCorners.Columns.Add(Texts.GeomMaxLength(), 90);
            SuspendLayout();
            Controls.Add(listCorners);
            Controls.Add(labelSlab);
            Name = "Control1Geom";
            Size = new Size(600, 170);
            ResumeLayout(false);
        }

        /// <summary>Shows the slab and its corners (lengths in the display unit of dimensions).</summary>
        public void SetDialog()
        {
            ReinfExtension extension = (ReinfExtension)ThisExtension;
            Data data = extension.GetSlabData();
            SlabGeom slab = extension.SlabGeom;
            labelSlab.Text = Texts.GeomSlab() + " " + data.cHostId.ToString(CultureInfo.InvariantCulture);
            listCorners.Items.Clear();
            if (slab == null)
                return;
            foreach (SlabGeomNodes node in slab.GetCorners())
            {
                ListViewItem item = new ListViewItem(node.CornerNumber.ToString(CultureInfo.InvariantCulture));
                item.SubItems.Add(extension.Units.DisplayTextFromBase(node.Coords.X, REXUnits.EnumUnits.Dimensions_StructureDim, true));
                item.SubItems.Add(extension.Units.DisplayTextFromBase(node.Coords.Y, REXUnits.EnumUnits.Dimensions_StructureDim, true));
                item.SubItems.Add(node.Angle.ToString("0.#", CultureInfo.CurrentCulture) + "°");
                item.SubItems.Add(extension.Units.DisplayTextFromBase(node.Lmax0, REXUnits.EnumUnits.Dimensions_StructureDim, true));
                listCorners.Items.Add(item);
            }
        }

        /// <summary>The geometry comes from the CAD host: nothing on this page goes back into the data.</summary>
        public void SetData()
        {
        }
    }
}
