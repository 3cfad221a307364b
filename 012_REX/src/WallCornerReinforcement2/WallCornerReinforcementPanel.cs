using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using App.UI;
using ControlUnits;
using REX.Common;
using REX.DReinfWallCorner;
using REX.DReinfWallCorner.Resources.Strings;
using WallCornerReinforcement;
using WallCornerReinforcement4;

namespace WallCornerReinforcement2
{
    /// <summary>
    /// First page in the CAD host: the joint read from the selected walls (its kind, the two walls
    /// that define it with their thickness and height, their level and base) and the label and
    /// number of the position, which the user sets. The geometry comes from the model and is shown,
    /// not edited.
    /// </summary>
    internal class WallCornerReinforcementPanel : REXExtensionControl, IDialogSetup
    {
        private readonly Label labelJoint = new Label();
        private readonly Label labelFirstWall = new Label();
        private readonly Label labelSecondWall = new Label();
        private readonly Label labelLevel = new Label();
        private readonly EditBox editName = new EditBox();
        private readonly EditBox editCount = new EditBox();
        private readonly CheckBox checkDimensions = new CheckBox();
        private readonly CheckBox checkLabels = new CheckBox();
        private WallCornerData data;
        private ControlValueBinder binder;

        public WallCornerReinforcementPanel(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox joint = new GroupBox { Text = "Joint", Location = new Point(8, 8), Size = new Size(420, 120) };
            labelJoint.SetBounds(10, 20, 400, 18);
            labelFirstWall.SetBounds(10, 42, 400, 18);
            labelSecondWall.SetBounds(10, 64, 400, 18);
            labelLevel.SetBounds(10, 86, 400, 18);
            joint.Controls.AddRange(new Control[] { labelJoint, labelFirstWall, labelSecondWall, labelLevel });

            GroupBox position = new GroupBox { Text = "Position", Location = new Point(8, 136), Size = new Size(420, 110) };
            Label name = new Label { Text = "Name:", Location = new Point(10, 24), Size = new Size(120, 18) };
            editName.DataType = EditBox.EControlType.String;
            editName.SetBounds(140, 20, 160, 20);
            Label count = new Label { Text = "Number of elements:", Location = new Point(10, 50), Size = new Size(120, 18) };
            editCount.DataType = EditBox.EControlType.Double;
            editCount.Tag = "UC_Number";
            editCount.SetBounds(140, 46, 80, 20);
            checkDimensions.Text = "Dimensions";
            checkDimensions.SetBounds(10, 78, 120, 20);
            checkLabels.Text = "Labels";
            checkLabels.SetBounds(140, 78, 120, 20);
            position.Controls.AddRange(new Control[] { name, editName, count, editCount, checkDimensions, checkLabels });

            Controls.Add(joint);
            Controls.Add(position);
            Name = "WallCornerReinforcementPanel";
            Size = new Size(440, 260);
            ResumeLayout(false);
        }

        public void SetLayout()
        {
            ControlUnitHelper.ApplyUnitsToUserControl((WallCornerExtension)ThisExtension, this);
        }

        /// <summary>Shows the joint of the data and the position's settings.</summary>
        public void SetDialog()
        {
            WallCornerExtension extension = (WallCornerExtension)ThisExtension;
            data = extension.GetDataStore();
            binder = new ControlValueBinder(extension, extension.ThisApplication.Context2.Product.Type);
            binder.Register(editName, "Name");
            binder.Register(editCount, "Number");

            DataGeometry geometry = data.Geometry;
            WallCornerData.DetailedElementSnapshot walls = data.Elements as WallCornerData.DetailedElementSnapshot;
            labelJoint.Text = "Joint: " + geometry.typeJoint + ", " + geometry.CountWall + " walls";
            labelFirstWall.Text = "First wall: " + (walls != null ? walls.Name : "") + ", thickness " + Length(geometry.Thickness1) + ", height " + Length(geometry.Height1);
            labelSecondWall.Text = "Second wall: " + (walls != null ? walls.Description : "") + ", thickness " + Length(geometry.Thickness2) + ", height " + Length(geometry.Height2);
            labelLevel.Text = walls != null && walls.IsLocked
                ? "Level: " + walls.Category + (walls.IsVisible ? ", elevation " + Length(walls.Value) + ", base offset " + Length(walls.Scale) : "")
                : "Level: the walls stand on different levels";

            if (data.General.Mode <= 0)
                data.General.Mode = 1;
            if (data.General.Label == "")
                data.General.Label = Texts.OtherNameElement() + "1";
            binder.SetText("Name", data.General.Label);
            binder.SetValue("Number", data.General.Mode);
            binder.SetMinimumLimit("Number", true, 1d);
            checkDimensions.Checked = data.General.ShowDimensions;
            checkLabels.Checked = data.General.ShowLabels;
        }

        /// <summary>Writes the position's settings back; nothing before SetDialog.</summary>
        public void SetData()
        {
            if (data == null)
                return;
            data.General.Label = binder.GetText("Name");
            data.General.Mode = (int)binder.GetValue("Number");
            data.General.ShowDimensions = checkDimensions.Checked;
            data.General.ShowLabels = checkLabels.Checked;
        }

        private string Length(double value)
        {
            return ThisExtension.Units.DisplayTextFromBase(value, REXUnits.EnumUnits.Dimensions_SectionDim, true);
        }
    }
}
