using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using EditBoxSupport;
using ImageComboBoxes;
using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabOpening.Resources.Dialogs
{
    /// <summary>
    /// Page of the stirrups along the opening's sides: whether they are made, their bar type (its
    /// diameter shown), hook, open or closed shape, anchor length (as a multiple of the stirrup
    /// diameter) and spacing. Reads the data in SetDialog and writes it back in SetData.
    /// </summary>
    public class UserControl3ConstrBars : REXExtensionControl
    {
        private SlabOpeningExtension.SlabOpeningData slabData;

        private EditBoxGroup editBoxes;

        private int barIndex;

        private int hookIndex;

        private int shapeIndex;

        private CheckBox checkBox1;

        private GroupBox groupBox1;

        private Label labelBar;

        private ComboBox comboBox1;

        private Label labelSteel;

        private ComboBox comboBox2;

        private Label labelDiameter;

        private EditBox editBox1;

        private Label labelHook;

        private ComboBox comboBox3;

        private Label labelShape;

        private ImageComboBox comboBoxImage1;

        private ImageList imageList1;

        private Label labelAnchor;

        private EditBox editBox2;

        private Label labelSpacing;

        private EditBox editBox3;

        private PictureBox pictureBox1;

        public UserControl3ConstrBars(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public void SetLayout()
        {
        }

        /// <summary>
        /// Fills the page from the data; must run before SetData.
        /// </summary>
        public void SetDialog()
        {
            ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension)ThisExtension;
            slabData = extension.GetDataStore();
            editBoxes = new EditBoxGroup(extension, 3, extension.ThisApplication.Context2.Product.Type);
            editBoxes.Register(0, editBox1);
            editBoxes.Register(1, editBox2);
            editBoxes.Register(2, editBox3);
            editBox1.Enabled = false;
            editBoxes.SetMinValue(1, true, 1.0);
            editBoxes.SetMinValue(2, true, 0.01);

            comboBox1.Items.Clear();
            for (int i = 0; i < slabData.Lists.BarCount(); i++)
            {
                comboBox1.Items.Add(slabData.Lists.GetBar(i).GetName());
            }
            // The stored bar type is found by its name first, then by its index.
            barIndex = slabData.FindItemIndex(slabData.ExtraLabel, comboBox1);
            barIndex = barIndex != -1 ? barIndex : slabData.GroupId;
            if (barIndex < 0 || barIndex >= comboBox1.Items.Count)
            {
                barIndex = 0;
            }
            comboBox3.Items.Clear();
            for (int i = 0; i < slabData.Lists.ShapeCount(); i++)
            {
                comboBox3.Items.Add(slabData.Lists.GetShape(i).GetName());
            }
            hookIndex = slabData.FindItemIndex(slabData.NoteLabel, comboBox3);
            hookIndex = hookIndex != -1 ? hookIndex : slabData.GroupCode;
            if (hookIndex < 0 || hookIndex >= comboBox3.Items.Count)
            {
                hookIndex = 0;
            }
            shapeIndex = slabData.GroupLimit == 0 ? 0 : 1;

            // The two pictures stand for the open and the closed stirrup.
            imageList1.Images.Clear();
            imageList1.Images.Add(Properties.Resources.ComboConstr1);
            imageList1.Images.Add(Properties.Resources.ComboConstr2);
            comboBoxImage1.SetImageList(imageList1);
            comboBoxImage1.Items.Clear();
            comboBoxImage1.Items.Add(new ImageComboItem(0));
            comboBoxImage1.Items.Add(new ImageComboItem(1));

            editBoxes.SetValue(1, slabData.NoteLength);
            editBoxes.SetValue(2, slabData.NoteOffset);
            checkBox1.Checked = slabData.IsCircular;
            UpdateControlState();
            UpdatePicture();
        }

        /// <summary>
        /// Writes the page back into the data.
        /// </summary>
        public void SetData()
        {
            slabData.IsCircular = checkBox1.Checked;
            slabData.GroupId = barIndex;
            slabData.ExtraLabel = comboBox1.Text;
            slabData.ExtraWidth = editBoxes.GetValue(0);
            slabData.GroupCode = hookIndex;
            slabData.NoteLabel = comboBox3.Text;
            slabData.NoteLength = editBoxes.GetValue(1);
            slabData.NoteOffset = editBoxes.GetValue(2);
            slabData.GroupLimit = shapeIndex;
        }

        /// <summary>
        /// The page's lists follow the check box; the remembered choices come back when it is
        /// switched on again.
        /// </summary>
        private void UpdateControlState()
        {
            bool enabled = checkBox1.Checked;
            comboBox1.Enabled = enabled;
            comboBox3.Enabled = enabled;
            comboBoxImage1.Enabled = enabled;
            editBox2.Enabled = enabled;
            if (enabled)
            {
                comboBox1.SelectedIndex = barIndex < comboBox1.Items.Count ? barIndex : -1;
                comboBox3.SelectedIndex = hookIndex < comboBox3.Items.Count ? hookIndex : -1;
                comboBoxImage1.SelectedIndex = shapeIndex;
            }
            else
            {
                comboBox1.SelectedIndex = -1;
                comboBox3.SelectedIndex = -1;
                comboBoxImage1.SelectedIndex = -1;
            }
            // The spacing is used by every side's stirrups even without their bends.
            editBox3.Enabled = true;
        }

        /// <summary>
        /// Lists the steels of the chosen bar type and shows its diameter.
        /// </summary>
        private void FillSteels()
        {
            comboBox2.Items.Clear();
            double diameter = 0.0;
            if (barIndex >= 0 && barIndex < slabData.Lists.BarCount())
            {
                BarDiameterGroup group = slabData.Lists.GetBar(barIndex);
                diameter = group.GetDiameter();
                for (int i = 0; i < group.GetItemCount(); i++)
                {
                    comboBox2.Items.Add(group.GetItem(i).GetBar().GetName());
                }
            }
            editBoxes.SetValue(0, diameter);
            if (comboBox2.Items.Count > 0)
            {
                comboBox2.SelectedIndex = 0;
            }
        }

        private void UpdatePicture()
        {
            bool rectangular = slabData.Geometry.SectType == TypeShape.Rect;
            if (shapeIndex == 1)
            {
                pictureBox1.BackgroundImage = rectangular ? Properties.Resources.BmpRectStirr2 : Properties.Resources.BmpCircStirr2;
            }
            else
            {
                pictureBox1.BackgroundImage = rectangular ? Properties.Resources.BmpRectStirr1 : Properties.Resources.BmpCircStirr1;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (slabData != null)
            {
                UpdateControlState();
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex >= 0)
            {
                barIndex = comboBox1.SelectedIndex;
                FillSteels();
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox3.SelectedIndex >= 0)
            {
                hookIndex = comboBox3.SelectedIndex;
            }
        }

        private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxImage1.SelectedIndex >= 0)
            {
                shapeIndex = comboBoxImage1.SelectedIndex;
                UpdatePicture();
            }
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(130, 20);
            return label;
        }

        private static EditBox NewEditBox(string name, string unit, int x, int y)
        {
            EditBox box = new EditBox();
            box.Name = name;
            box.Tag = unit;
            box.Location = new Point(x, y);
            box.Size = new Size(90, 21);
            box.TextAlign = HorizontalAlignment.Right;
            return box;
        }

        private void InitializeComponent()
        {
            checkBox1 = new CheckBox();
            groupBox1 = new GroupBox();
            comboBox1 = new ComboBox();
            comboBox2 = new ComboBox();
            comboBox3 = new ComboBox();
            comboBoxImage1 = new ImageComboBox();
            imageList1 = new ImageList();
            pictureBox1 = new PictureBox();
            labelBar = NewLabel("Bar type", 10, 22);
            labelSteel = NewLabel("Steel", 10, 50);
            labelDiameter = NewLabel("Diameter", 10, 78);
            labelHook = NewLabel("Hook", 10, 106);
            labelShape = NewLabel("Shape", 10, 134);
            labelAnchor = NewLabel("Anchor length (x d)", 10, 168);
            labelSpacing = NewLabel("Spacing", 10, 196);
            editBox1 = NewEditBox("editBox1", "UC_StructureDim", 150, 76);
            editBox2 = NewEditBox("editBox2", "UC_Coeff", 150, 166);
            editBox3 = NewEditBox("editBox3", "UC_StructureDim", 150, 194);
            SuspendLayout();
            groupBox1.SuspendLayout();
            checkBox1.Name = "checkBox1";
            checkBox1.Text = "Stirrups";
            checkBox1.Location = new Point(10, 8);
            checkBox1.Size = new Size(200, 20);
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            comboBox1.Name = "comboBox1";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Location = new Point(150, 20);
            comboBox1.Size = new Size(120, 21);
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Location = new Point(150, 48);
            comboBox2.Size = new Size(120, 21);
            comboBox2.Enabled = false;
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.Location = new Point(150, 104);
            comboBox3.Size = new Size(120, 21);
            comboBox3.SelectedIndexChanged += comboBox3_SelectedIndexChanged;
            imageList1.ImageSize = new Size(16, 16);
            comboBoxImage1.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxImage1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxImage1.Location = new Point(150, 132);
            comboBoxImage1.Size = new Size(120, 21);
            comboBoxImage1.SelectedIndexChanged += comboBoxImage1_SelectedIndexChanged;
            groupBox1.Text = "Stirrups along the sides";
            groupBox1.Location = new Point(8, 32);
            groupBox1.Size = new Size(290, 230);
            groupBox1.Controls.AddRange(new Control[] { labelBar, comboBox1, labelSteel, comboBox2, labelDiameter, editBox1, labelHook, comboBox3, labelShape, comboBoxImage1, labelAnchor, editBox2, labelSpacing, editBox3 });
            pictureBox1.Location = new Point(310, 8);
            pictureBox1.Size = new Size(250, 250);
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            Controls.Add(checkBox1);
            Controls.Add(groupBox1);
            Controls.Add(pictureBox1);
            Name = "UserControl3ConstrBars";
            Size = new Size(570, 270);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
