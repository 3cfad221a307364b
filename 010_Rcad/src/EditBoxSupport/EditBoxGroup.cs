using System;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace EditBoxSupport
{
    /// <summary>
    /// A page's edit boxes under slot numbers: values go in and out in base units and are shown in
    /// the display unit of the box's Tag ("UC_StructureDim", "UC_Coeff", ...), a whole-number length
    /// box in millimetres; a box whose Tag names no unit shows the value as it is. A value read back
    /// from a box the user has not changed is the value written into it, not its rounded display.
    /// Also writes plain text into a box.
    /// </summary>
    internal class EditBoxGroup
    {
        private readonly REXExtension extension;

        private EditBox[] boxes;

        /// <summary>Per slot: the base value last written and the text it was shown as.</summary>
        private double[] written;

        private string[] shown;

        /// <summary>
        /// The interface type is the product the page runs in; the values the page exchanges are
        /// base values in every product.
        /// </summary>
        public EditBoxGroup(REXExtension extension, int count, REXInterfaceType interfaceType)
        {
            this.extension = extension;
            boxes = new EditBox[Math.Max(count, 0)];
            written = new double[boxes.Length];
            shown = new string[boxes.Length];
        }

        public void Register(int slot, EditBox box)
        {
            if (slot < 0)
            {
                return;
            }
            if (slot >= boxes.Length)
            {
                Array.Resize(ref boxes, slot + 1);
                Array.Resize(ref written, slot + 1);
                Array.Resize(ref shown, slot + 1);
            }
            boxes[slot] = box;
            string unit = UnitOf(box);
            if (unit != "")
            {
                box.UnitSymbol = InMillimetres(box) ? "mm" : extension.Units.DisplayName(unit, 1.0);
            }
        }

        private EditBox Find(int slot)
        {
            return slot >= 0 && slot < boxes.Length ? boxes[slot] : null;
        }

        private static string UnitOf(EditBox box)
        {
            return box == null || box.Tag == null ? "" : box.Tag.ToString();
        }

        /// <summary>A whole-number box of a structure dimension (the corner bars' diameter and spacing) shows
        /// millimetres: no bar or spacing is a whole number of metres.</summary>
        private static bool InMillimetres(EditBox box)
        {
            return UnitOf(box) == "UC_StructureDim" && box.DataType == Autodesk.REX.Controls.Common.EControlType.INTEGER;
        }

        private double Display(EditBox box, double value)
        {
            string unit = UnitOf(box);
            return InMillimetres(box) ? extension.Units.CalculateFromBase(value, 1.0, "mm") : unit == "" ? value : extension.Units.Display(value, unit, 1.0);
        }

        /// <summary>Shows the base value in the box's display unit.</summary>
        public void SetValue(int slot, double value)
        {
            EditBox box = Find(slot);
            if (box == null)
            {
                return;
            }
            box.SetValue(Display(box, value));
            written[slot] = value;
            shown[slot] = box.Text;
        }

        /// <summary>The box's value in base units; 0 for an empty slot.</summary>
        public double GetValue(int slot)
        {
            EditBox box = Find(slot);
            if (box == null)
            {
                return 0.0;
            }
            if (shown[slot] != null && shown[slot] == box.Text)
            {
                return written[slot];
            }
            string unit = UnitOf(box);
            double value = box.GetValue();
            return InMillimetres(box) ? extension.Units.CalculateToBase(value, 1.0, "mm") : unit == "" ? value : extension.Units.Base(value, unit, 1.0);
        }

        public void SetText(int slot, string text)
        {
            EditBox box = Find(slot);
            if (box != null)
            {
                box.SetValue(text ?? "");
            }
        }

        /// <summary>Sets (check true) or clears the box's lower limit, given in base units.</summary>
        public void SetMinValue(int slot, bool check, double value)
        {
            EditBox box = Find(slot);
            if (box == null)
            {
                return;
            }
            box.RangeMinCheck = check;
            box.RangeMin = Display(box, value);
        }
    }
}
