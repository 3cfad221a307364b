using System;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace FootingReinforcement
{
    internal delegate void CellChangedHandler(object sender, int index, string text);

    internal delegate void RecalculateHandler(object sender, int index);

    /// <summary>
    /// Numbered slots of unit edit boxes on a page. Each box takes its unit from its Tag (unit
    /// name, then optionally a separator and the decimals, e.g. "UC_SectionDim,1"); values go in
    /// and out in the base units the data keeps (metres) and are shown in the user's display
    /// units, whatever program the extension runs in. A text change is reported as
    /// CellChanged, leaving a box (or Enter) as RecalculateRequested.
    /// </summary>
    internal class EditBoxBinder
    {
        private readonly REXExtension extension;
        private readonly EditBox[] boxes;
        private readonly string[] units;
        private readonly int[] decimals;
        private bool updating;

        public event CellChangedHandler CellChanged;

        public event RecalculateHandler RecalculateRequested;

        public EditBoxBinder(REXExtension extension, int count, REXInterfaceType interfaceType)
        {
            this.extension = extension;
            boxes = new EditBox[count];
            units = new string[count];
            decimals = new int[count];
        }

        /// <summary>Binds the box to the slot and sets its unit, format and symbol from its Tag.</summary>
        public void RegisterEditBox(int index, EditBox editBox)
        {
            if (editBox == null || index < 0 || index >= boxes.Length)
                return;
            string unitName;
            int places;
            ParseTag(editBox.Tag, out unitName, out places);
            boxes[index] = editBox;
            units[index] = unitName;
            decimals[index] = places;
            if (unitName == "" || unitName == "UC_Text")
            {
                editBox.DataType = EditBox.EControlType.STRING;
            }
            else
            {
                REXUnitsDisplayTypes type = extension.Units.UnitsBase.DisplayType(unitName);
                editBox.DataType = type == REXUnitsDisplayTypes.INTEGER ? EditBox.EControlType.INTEGER
                    : type == REXUnitsDisplayTypes.FRACTION ? EditBox.EControlType.FRACTION : EditBox.EControlType.DOUBLE;
                editBox.Separator = extension.Units.UnitsBase.DecimalSeparatorDisplay;
                editBox.RoundingIncrement = extension.Units.UnitsBase.Precision(unitName, (double)places);
                editBox.UnitSymbol = extension.Units.DisplayName(unitName, (double)places);
            }
            editBox.RememberCorrect = true;
            int slot = index;
            editBox.TextChanged += delegate(object sender, EventArgs e)
            {
                if (!updating && CellChanged != null)
                    CellChanged(this, slot, editBox.Text);
            };
            editBox.LostFocus += delegate(object sender, EventArgs e)
            {
                if (!updating && RecalculateRequested != null)
                    RecalculateRequested(this, slot);
            };
            editBox.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && !updating && RecalculateRequested != null)
                    RecalculateRequested(this, slot);
            };
        }

        /// <summary>Shows the base value in display units; text boxes are left alone.</summary>
        public void SetValue(int index, double value)
        {
            EditBox box = Box(index);
            if (box == null || box.DataType == EditBox.EControlType.STRING)
                return;
            updating = true;
            box.SetValue(extension.Units.Display(value, units[index], (double)decimals[index]));
            updating = false;
        }

        /// <summary>The shown value in base units; 0 for an empty, text or unbound slot.</summary>
        public double GetValue(int index)
        {
            EditBox box = Box(index);
            if (box == null || box.DataType == EditBox.EControlType.STRING)
                return 0.0;
            Autodesk.REX.Controls.Common.EControlState state = box.GetState();
            if (state != Autodesk.REX.Controls.Common.EControlState.VALID && state != Autodesk.REX.Controls.Common.EControlState.INVALID)
                return 0.0;
            return extension.Units.Base(box.GetValue(), units[index], (double)decimals[index]);
        }

        public void SetText(int index, string text)
        {
            EditBox box = Box(index);
            if (box == null)
                return;
            updating = true;
            box.Text = text ?? "";
            updating = false;
        }

        /// <summary>The limit is given in base units.</summary>
        public void SetMaxValue(int index, bool check, double value)
        {
            EditBox box = Box(index);
            if (box == null)
                return;
            box.RangeMaxCheck = check;
            box.RangeMax = extension.Units.Display(value, units[index], (double)decimals[index]);
        }

        public void SetMinValue(int index, bool check, double value)
        {
            EditBox box = Box(index);
            if (box == null)
                return;
            box.RangeMinCheck = check;
            box.RangeMin = extension.Units.Display(value, units[index], (double)decimals[index]);
        }

        private EditBox Box(int index)
        {
            return index >= 0 && index < boxes.Length ? boxes[index] : null;
        }

        /// <summary>
        /// "UC_Length,3" gives unit UC_Length and 3 decimals; a Tag without separator is all unit
        /// name with 1 decimal.
        /// </summary>
        private static void ParseTag(object tag, out string unitName, out int places)
        {
            unitName = "";
            places = 1;
            if (tag == null)
                return;
            string text = tag.ToString();
            int cut = text.IndexOfAny(new char[] { ' ', ',', '.' });
            unitName = cut < 0 ? text : text.Substring(0, cut);
            if (cut >= 0)
            {
                int parsed;
                if (int.TryParse(text.Substring(cut + 1).Trim(), out parsed))
                    places = parsed;
            }
        }
    }
}
