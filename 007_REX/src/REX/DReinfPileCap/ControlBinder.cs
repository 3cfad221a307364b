using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Numbered slots of a page's edit boxes: values are given in base units and shown in the
    /// display unit named by the box's Tag (as "UC_SectionDim"), whatever the product the extension
    /// runs in; a box without a unit shows the value as it is.
    /// </summary>
    internal class ControlBinder
    {
        private readonly REXExtension extension;
        private readonly EditBox[] boxes;

        public ControlBinder(REXExtension extension, int count, REXInterfaceType productType)
        {
            this.extension = extension;
            boxes = new EditBox[count];
        }

        public void AddEditBox(int slot, EditBox box)
        {
            boxes[slot] = box;
            string unit = UnitOf(box);
            if (unit != "")
            {
                box.UnitSymbol = extension.Units.DisplayName(unit);
            }
        }

        public void SetText(int slot, string text)
        {
            boxes[slot].Text = text ?? "";
        }

        public void SetValue(int slot, double value)
        {
            EditBox box = boxes[slot];
            string unit = UnitOf(box);
            box.SetValue(unit != "" ? extension.Units.Display(value, unit) : value);
        }

        private static string UnitOf(EditBox box)
        {
            return box.Tag as string ?? "";
        }
    }
}
