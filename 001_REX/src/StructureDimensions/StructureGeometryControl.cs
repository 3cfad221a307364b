using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using ImageComboControls;
using REX.Common;
using REX.Common.Engine.Controls;
using RebarColumn2;
using Images = REX.DReinfColumn.Resources.Images.Images;

namespace StructureDimensions
{
    /// <summary>
    /// Page L1 outside the detailing program: the column section (rectangular, round, L or T)
    /// and its heights, including the beam and slab above it. In the CAD host the values come
    /// from the selected column and are shown read-only.
    /// </summary>
    internal class StructureGeometryControl : REXExtensionControl
    {
        private const double MinDimension = 0.001;
        private static readonly int[] SectionTypes = { 2, 7, 3, 4 };
        private RebarColumnData columnData;
        private bool isLoaded;
        private GroupBox groupSection;
        private GroupBox groupHeights;
        private ImageComboBox comboSectionType;
        private ImageList imageSectionTypes;
        private PictureBox pictureSection;
        private EditBox editB;
        private EditBox editH;
        private EditBox editDiameter;
        private EditBox editH1;
        private EditBox editL1;
        private EditBox editL2;
        private EditBox editHeight;
        private EditBox editBeam;
        private EditBox editSlab;

        public StructureGeometryControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void RegisterControl()
        {
            CdEVHovD2nNfZwFDS7.ControlRegistry.khX2YU9Px((ColumnCore.ColumnExtension)ThisExtension, this);
        }

        public void LoadData()
        {
            isLoaded = false;
            columnData = ((ColumnCore.ColumnExtension)ThisExtension).ColumnData;
            REX.DReinfColumn.DataGeometry s = columnData.Section;
            Add(editB, REXUnits.EnumUnits.Dimensions_SectionDim, s.Width);
            Add(editH, REXUnits.EnumUnits.Dimensions_SectionDim, s.Depth);
            Add(editDiameter, REXUnits.EnumUnits.Dimensions_SectionDiam, 2.0 * s.Radius);
            Add(editH1, REXUnits.EnumUnits.Dimensions_SectionDim, s.UpperHeight);
            Add(editL1, REXUnits.EnumUnits.Dimensions_SectionDim, s.LeftLength);
            Add(editL2, REXUnits.EnumUnits.Dimensions_SectionDim, s.RightLength);
            Add(editHeight, REXUnits.EnumUnits.Dimensions_StructureDim, s.Height);
            Add(editBeam, REXUnits.EnumUnits.Dimensions_StructureDim, s.H_beam);
            Add(editSlab, REXUnits.EnumUnits.Dimensions_StructureDim, s.H_slab);
            int index = Array.IndexOf(SectionTypes, s.SectType);
            comboSectionType.SelectedIndex = index >= 0 ? index : 0;
            isLoaded = true;
            UpdateState();
        }

        /// <summary>
        /// Writes the section back to the data; the diameter is stored as a radius.
        /// </summary>
        public void SaveData()
        {
            if (columnData == null)
                return;
            REX.DReinfColumn.DataGeometry s = columnData.Section;
            s.SectType = SelectedType();
            s.Width = ThisExtension.DFM.GetDataBase(editB);
            s.Depth = ThisExtension.DFM.GetDataBase(editH);
            s.Radius = 0.5 * ThisExtension.DFM.GetDataBase(editDiameter);
            s.UpperHeight = ThisExtension.DFM.GetDataBase(editH1);
            s.LeftLength = ThisExtension.DFM.GetDataBase(editL1);
            s.RightLength = ThisExtension.DFM.GetDataBase(editL2);
            s.Height = ThisExtension.DFM.GetDataBase(editHeight);
            s.H_beam = ThisExtension.DFM.GetDataBase(editBeam);
            s.H_slab = ThisExtension.DFM.GetDataBase(editSlab);
        }

        private int SelectedType()
        {
            int index = comboSectionType.SelectedIndex;
            return index >= 0 && index < SectionTypes.Length ? SectionTypes[index] : 2;
        }

        /// <summary>
        /// Registers the box in its unit; b, h and the column height must be at least
        /// MinDimension, the others (unused by some section types) may be 0.
        /// </summary>
        private void Add(EditBox box, REXUnits.EnumUnits unit, double value)
        {
            ThisExtension.DFM.AddUnitObject(box, unit, 1);
            bool required = box == editB || box == editH || box == editHeight;
            ThisExtension.DFM.SetBaseMinValue(box, true, required ? MinDimension : 0.0);
            ThisExtension.DFM.SetDataBase(box, value);
        }

        /// <summary>
        /// Enables the dimensions the section type uses; in the CAD host the geometry is the
        /// column's and nothing is edited.
        /// </summary>
        private void UpdateState()
        {
            if (!isLoaded)
                return;
            int type = SelectedType();
            bool editable = ThisApplication.Context2.Product.Type != REXInterfaceType.Revit;
            comboSectionType.Enabled = editable;
            editB.Enabled = editH.Enabled = editable && type != 7;
            editDiameter.Enabled = editable && type == 7;
            editH1.Enabled = editL1.Enabled = editable && (type == 3 || type == 4);
            editL2.Enabled = editable && type == 4;
            editHeight.Enabled = editBeam.Enabled = editSlab.Enabled = editable;
            switch (type)
            {
                case 7: pictureSection.Image = Images.ColumnCircBitmap; break;
                case 3: pictureSection.Image = Images.ColumnLShapeBitmap; break;
                case 4: pictureSection.Image = Images.ColumnTShapeBitmap; break;
                default: pictureSection.Image = Images.ColumnRectBitmap; break;
            }
        }

        /// <summary>
        /// A new section type is stored at once and the other pages follow it.
        /// </summary>
        private void comboSectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
                return;
            columnData.Section.SectType = SelectedType();
            UpdateState();
            ColumnCore.ColumnExtension ext = (ColumnCore.ColumnExtension)ThisExtension;
            if (ext.StirrupControl != null)
                ext.StirrupControl.RefreshStirrupTypes();
            if (ext.BarsControl != null)
                ext.BarsControl.NycVAypmO();
        }

        private void InitializeComponent()
        {
            groupSection = new GroupBox();
            groupHeights = new GroupBox();
            comboSectionType = new ImageComboBox();
            imageSectionTypes = new ImageList();
            pictureSection = new PictureBox();
            editB = new EditBox();
            editH = new EditBox();
            editDiameter = new EditBox();
            editH1 = new EditBox();
            editL1 = new EditBox();
            editL2 = new EditBox();
            editHeight = new EditBox();
            editBeam = new EditBox();
            editSlab = new EditBox();
            SuspendLayout();

            imageSectionTypes.ImageSize = new Size(32, 32);
            imageSectionTypes.Images.Add(Images.ComboSectionRectangularBitmap);
            imageSectionTypes.Images.Add(Images.ComboSectionRoundBitmap);
            imageSectionTypes.Images.Add(Images.ComboSectionLBitmap);
            imageSectionTypes.Images.Add(Images.ComboSectionTBitmap);
            comboSectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSectionType.ItemHeight = 34;
            comboSectionType.SetImageList(imageSectionTypes);
            for (int i = 0; i < imageSectionTypes.Images.Count; i++)
                comboSectionType.Items.Add(new ImageComboItem(i));

            groupSection.Text = "Section";
            groupSection.SetBounds(8, 8, 330, 220);
            int y = 22;
            AddRow(groupSection, "Section type", comboSectionType, ref y);
            AddRow(groupSection, "b", editB, ref y);
            AddRow(groupSection, "h", editH, ref y);
            AddRow(groupSection, "Diameter", editDiameter, ref y);
            AddRow(groupSection, "h1", editH1, ref y);
            AddRow(groupSection, "l1", editL1, ref y);
            AddRow(groupSection, "l2", editL2, ref y);

            groupHeights.Text = "Heights";
            groupHeights.SetBounds(8, 236, 330, 110);
            y = 22;
            AddRow(groupHeights, "Column height H", editHeight, ref y);
            AddRow(groupHeights, "Beam height Hb", editBeam, ref y);
            AddRow(groupHeights, "Slab height Hs", editSlab, ref y);

            editB.Name = "editB";
            editH.Name = "editH";
            editDiameter.Name = "editDiameter";
            editH1.Name = "editH1";
            editL1.Name = "editL1";
            editL2.Name = "editL2";
            editHeight.Name = "editHeight";
            editBeam.Name = "editBeam";
            editSlab.Name = "editSlab";

            pictureSection.SetBounds(350, 16, 200, 200);
            pictureSection.SizeMode = PictureBoxSizeMode.Zoom;
            comboSectionType.SelectedIndexChanged += comboSectionType_SelectedIndexChanged;

            Controls.Add(groupSection);
            Controls.Add(groupHeights);
            Controls.Add(pictureSection);
            Name = "StructureGeometryControl";
            Size = new Size(560, 360);
            ResumeLayout(false);
        }

        private static void AddRow(GroupBox group, string text, Control input, ref int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(10, y + 3, 160, 20);
            input.SetBounds(175, y, 140, 22);
            group.Controls.Add(label);
            group.Controls.Add(input);
            y += 27;
        }
    }
}
