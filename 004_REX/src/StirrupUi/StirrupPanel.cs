using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using am;
using BarControls;
using FootingSpreadReinforcement;
using Geometry;
using ImageComboLib;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DReinfFootingSpread;
using RebarShapes;
using SpreadFootingRebar;
using UnitBinding;
using Images = REX.DReinfFootingSpread.Resources.Images.Images;

namespace StirrupUi
{
    /// <summary>
    /// Page of the stirrups in the pier: bar, bend shape, hook, closed or open shape, cover and
    /// spacing. It reads and writes data.StirrupParams; the dowel page takes its cover from here.
    /// </summary>
    internal class StirrupPanel : REXExtensionControl
    {
        private SpreadFootingData data;

        private EditUnitBinder binder;

        private BarSize selectedBar;

        private BarBendShape selectedShape;

        private PolarVector selectedHook;

        private bool isLoaded;

        private PictureBox pictureBox;

        private BarComboBox comboBoxBar;

        private BarComboBox comboBoxShape;

        private BarComboBox comboBoxHook;

        private ImageComboBox comboBoxType;

        private ImageList imageList;

        private EditBox editBoxDiameter;

        private EditBox editBoxCover;

        private EditBox editBoxSpacing;

        public StirrupPanel(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void ShowEditor()
        {
            Editors.Dispatcher.Show(ThisExtension, this);
        }

        public void LoadFromModel()
        {
            isLoaded = false;
            FootingSpreadExtension extension = (FootingSpreadExtension)ThisExtension;
            data = extension.ExtensionData();
            SpreadFootingData.StirrupRebarParams parameters = data.StirrupParams;
            binder = new EditUnitBinder(extension, 3, extension.ThisApplication.Context2.Product.Type);
            binder.Register(editBoxDiameter, "fi");
            binder.Register(editBoxCover, "cover");
            binder.Register(editBoxSpacing, "space");
            binder.SetMinValue("cover", true, parameters.MinCover());
            binder.SetMaxValue("cover", true, parameters.MaxHoopLength());
            binder.SetMinValue("space", true, parameters.DoubleMinCover());
            binder.SetMaxValue("space", true, parameters.MaxStirrupSpacing());
            comboBoxHook.FillHooks(data.BarCatalog.RightAngleHookEntries());
            comboBoxBar.FillBars(data.BarCatalog.BarEntries());
            FillTypes();
            selectedBar = parameters.BarEntry;
            selectedShape = parameters.BarInstance;
            selectedHook = parameters.HookEntry;
            if (comboBoxBar.Items.Count > 0)
            {
                comboBoxBar.SelectItem(selectedBar);
            }
            if (comboBoxHook.Items.Count > 0)
            {
                comboBoxHook.SelectItem(selectedHook);
            }
            comboBoxType.SelectedIndex = parameters.IsClosed || comboBoxType.Items.Count < 2 ? 0 : 1;
            binder.SetValue("cover", parameters.StirrupEdge);
            binder.SetValue("space", parameters.StirrupSpacing);
            RefreshFootingImage();
            isLoaded = true;
        }

        public void SaveToModel()
        {
            if (data == null || binder == null)
            {
                return;
            }
            SpreadFootingData.StirrupRebarParams parameters = data.StirrupParams;
            parameters.BarEntry = selectedBar;
            parameters.BarInstance = selectedShape;
            parameters.HookEntry = selectedHook;
            parameters.BarIndex = data.BarCatalog.IndexOfBarEntry(selectedBar);
            parameters.InstanceIndex = selectedBar == null ? -1 : selectedBar.IndexOfShape(selectedShape);
            parameters.HookIndex = data.BarCatalog.IndexOfHookEntry(selectedHook);
            if (selectedBar != null)
            {
                parameters.BarName = selectedBar.GetName();
            }
            if (selectedShape != null)
            {
                parameters.InstanceName = selectedShape.GetDefinition().GetName();
            }
            if (selectedHook != null)
            {
                parameters.HookName = selectedHook.GetName();
            }
            parameters.IsClosed = comboBoxType.SelectedIndex <= 0;
            parameters.StirrupEdge = binder.GetValue("cover");
            parameters.StirrupSpacing = binder.GetValue("space");
            parameters.CoverEntry = data.FindCoverByDistance(data.BarCatalog.CoverEntries(), parameters.StirrupEdge);
            parameters.CoverIndex = data.BarCatalog.IndexOfCoverEntry(parameters.CoverEntry);
            parameters.CoverName = parameters.CoverEntry == null ? "" : parameters.CoverEntry.GetName();
        }

        /// <summary>
        /// Index of the chosen bar in the catalogue; the dowel page reads that bar's diameter.
        /// </summary>
        public int GetSectionIndex()
        {
            if (data == null)
            {
                return -1;
            }
            return data.BarCatalog.IndexOfBarEntry(selectedBar);
        }

        /// <summary>
        /// The stirrup cover shown on the page, in internal units.
        /// </summary>
        public double GetSelectedValue()
        {
            if (binder == null)
            {
                return 0.0;
            }
            return binder.GetValue("cover");
        }

        /// <summary>
        /// The spacing may not exceed the footing height less the covers; a larger value is cut
        /// back to that limit.
        /// </summary>
        public void RecalculateSpacing()
        {
            if (data == null || binder == null)
            {
                return;
            }
            double max = data.StirrupParams.MaxStirrupSpacing();
            binder.SetMaxValue("space", true, max);
            if (binder.GetValue("space") > max)
            {
                binder.SetValue("space", max);
            }
        }

        /// <summary>
        /// Called when the column changes: the shape list and the picture follow the column type.
        /// </summary>
        public void UpdateColumn()
        {
            if (data == null)
            {
                return;
            }
            FillTypes();
            comboBoxType.SelectedIndex = 0;
            RefreshFootingImage();
            RecalculateSpacing();
        }

        /// <summary>
        /// Called when the footing changes: its height bounds the spacing.
        /// </summary>
        public void UpdateFooting()
        {
            RefreshFootingImage();
            RecalculateSpacing();
        }

        /// <summary>
        /// The picture follows the footing and column types and the dowel layout chosen on the
        /// dowel page (1 to 3).
        /// </summary>
        public void RefreshFootingImage()
        {
            if (data == null)
            {
                return;
            }
            DataGeometry geometry = data.FootingGeometry;
            int footing = geometry.typeFooting == TypeFooting.RECTANGLE ? 2 : (geometry.typeFooting == TypeFooting.TRAPEZOID ? 3 : 1);
            int layout = data.SpreadParams.PositionIndex + 1;
            if (layout < 1 || layout > 3)
            {
                layout = 1;
            }
            string name;
            switch (geometry.typeColumn)
            {
            case TypeColumn.CIRCLE:
                name = "ViewStirrCircle" + footing;
                break;
            case TypeColumn.RECTANGLE:
                name = "ViewStirrRect" + footing + layout;
                break;
            case TypeColumn.OTHER:
                name = footing == 2 ? "ViewStirrSteel2" : "ViewStirrSteel" + footing + layout;
                break;
            default:
                name = footing == 2 ? "ViewStirrReinf2" : "ViewStirrReinf" + footing + layout;
                break;
            }
            System.Reflection.PropertyInfo property = typeof(Images).GetProperty(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            if (property != null)
            {
                pictureBox.BackgroundImage = (Image)property.GetValue(null, null);
            }
        }

        /// <summary>
        /// A closed stirrup is offered for every column; an open one only for a column that is not
        /// round.
        /// </summary>
        private void FillTypes()
        {
            imageList.Images.Clear();
            imageList.Images.Add(Images.ComboStirr1);
            imageList.Images.Add(Images.ComboStirr2);
            comboBoxType.SetImageList(imageList);
            comboBoxType.Items.Clear();
            comboBoxType.Items.Add(new ImageComboItem(0));
            if (data.FootingGeometry.typeColumn != TypeColumn.CIRCLE)
            {
                comboBoxType.Items.Add(new ImageComboItem(1));
            }
        }

        private void OnBarSelected(object sender, EventArgs e)
        {
            if (comboBoxBar.SelectedIndex >= 0)
            {
                selectedBar = comboBoxBar.GetSelectedItem() as BarSize;
            }
            comboBoxShape.Items.Clear();
            if (selectedBar != null)
            {
                comboBoxShape.FillShapes(selectedBar.GetShapes());
                if (binder != null)
                {
                    binder.SetValue("fi", selectedBar.GetDiameter());
                }
                if (selectedShape != null && comboBoxShape.Items.Count > 0)
                {
                    comboBoxShape.SelectItem(selectedShape);
                }
                if (comboBoxShape.GetSelectedItem() == null && comboBoxShape.Items.Count > 0)
                {
                    comboBoxShape.SelectedIndex = 0;
                }
            }
            if (isLoaded)
            {
                ((FootingSpreadExtension)ThisExtension).BottomBarsPage().ApplyValues();
            }
        }

        private void OnShapeSelected(object sender, EventArgs e)
        {
            if (comboBoxShape.SelectedIndex >= 0)
            {
                selectedShape = comboBoxShape.GetSelectedItem() as BarBendShape;
            }
        }

        private void OnHookSelected(object sender, EventArgs e)
        {
            if (comboBoxHook.SelectedIndex >= 0)
            {
                selectedHook = comboBoxHook.GetSelectedItem() as PolarVector;
            }
        }

        private void OnCoverChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                ((FootingSpreadExtension)ThisExtension).BottomBarsPage().ApplyValues();
            }
        }

        private void InitializeComponent()
        {
            pictureBox = new PictureBox();
            comboBoxBar = new BarComboBox();
            comboBoxShape = new BarComboBox();
            comboBoxHook = new BarComboBox();
            comboBoxType = new ImageComboBox();
            imageList = new ImageList();
            editBoxDiameter = new EditBox();
            editBoxCover = new EditBox();
            editBoxSpacing = new EditBox();
            SuspendLayout();
            pictureBox.Location = new Point(8, 8);
            pictureBox.Size = new Size(250, 250);
            pictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox.Name = "pictureBox";
            AddRow("Bar", comboBoxBar, 8);
            AddRow("Material", comboBoxShape, 36);
            AddRow("Diameter", editBoxDiameter, 64);
            AddRow("Hook", comboBoxHook, 92);
            AddRow("Shape", comboBoxType, 120);
            AddRow("Cover", editBoxCover, 148);
            AddRow("Spacing", editBoxSpacing, 176);
            comboBoxBar.Name = "comboBoxBar";
            comboBoxBar.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBar.SelectedIndexChanged += new EventHandler(OnBarSelected);
            comboBoxShape.Name = "comboBoxShape";
            comboBoxShape.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxShape.Enabled = false;
            comboBoxShape.SelectedIndexChanged += new EventHandler(OnShapeSelected);
            comboBoxHook.Name = "comboBoxHook";
            comboBoxHook.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxHook.SelectedIndexChanged += new EventHandler(OnHookSelected);
            comboBoxType.Name = "comboBoxType";
            comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            imageList.ImageSize = new Size(16, 16);
            editBoxDiameter.Name = "editBoxDiameter";
            editBoxDiameter.Tag = "UC_SectionDiam";
            editBoxDiameter.Enabled = false;
            editBoxCover.Name = "editBoxCover";
            editBoxCover.Tag = "UC_SectionDim";
            editBoxCover.TextChanged += new EventHandler(OnCoverChanged);
            editBoxSpacing.Name = "editBoxSpacing";
            editBoxSpacing.Tag = "UC_SectionDim";
            Controls.Add(pictureBox);
            Name = "StirrupPanel";
            Size = new Size(560, 300);
            ResumeLayout(false);
        }

        private void AddRow(string caption, Control control, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(270, top + 3);
            label.Size = new Size(120, 20);
            control.Location = new Point(400, top);
            control.Size = new Size(140, 21);
            Controls.Add(label);
            Controls.Add(control);
        }
    }
}
