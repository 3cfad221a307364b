using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace REX.DReinfSlabCorner
{
    /// <summary>
    /// Binds a page's edit boxes to slots: values go in and out in base units (the data's), the boxes show them in
    /// the display unit their Tag names (e.g. "UC_StructureDim"), limits are set in base units, and a change the user
    /// makes in a bound box is reported with the box's slot.
    /// </summary>
    internal class DialogBinder
    {
        public delegate void ValueChangedHandler(object sender, int index);

        public event ValueChangedHandler OnChanged;

        private readonly REXExtension extension;
        private readonly EditBox[] boxes;
        /// <summary>Set while the binder writes a box itself, so that no change is reported.</summary>
        private bool updating;

        /// <summary>The interface type is the product's; the boxes show display units whatever it is.</summary>
        public DialogBinder(REXExtension extension, int count, REXInterfaceType interfaceType)
        {
            this.extension = extension;
            this.boxes = new EditBox[count];
        }

        public void SetTextBox(int index, EditBox box)
        {
            boxes[index] = box;
            box.TextChanged += delegate
            {
                // A box cleared or restored by being disabled or enabled is not an edit.
                if (!updating && box.Enabled && OnChanged != null)
                    OnChanged(box, index);
            };
        }

        private static string UnitName(EditBox box)
        {
            return box.Tag as string ?? "";
        }

        private double Display(EditBox box, double value)
        {
            string unit = UnitName(box);
            return unit == "" ? value : extension.Units.Display(value, unit);
        }

        public void SetMin(EditBox box, bool check, double value)
        {
            box.RangeMinCheck = check;
            box.RangeMin = Display(box, value);
        }

        public void SetMax(EditBox box, bool check, double value)
        {
            box.RangeMaxCheck = check;
            box.RangeMax = Display(box, value);
        }

        /// <summary>Shows a value given in base units.</summary>
        public void SetValueTXT(EditBox box, double value)
        {
            updating = true;
            box.SetValue(Display(box, value));
            updating = false;
        }

        /// <summary>The box's value in base units.</summary>
        public double GetValueD(EditBox box)
        {
            string unit = UnitName(box);
            return unit == "" ? box.GetValue() : extension.Units.Base(box.GetValue(), unit);
        }
    }
}
