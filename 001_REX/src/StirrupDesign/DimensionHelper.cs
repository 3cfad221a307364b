using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;
using Autodesk.REX.Controls.Common;

namespace StirrupDesign
{
    /// <summary>
    /// Numbered slots of length edit boxes on a page: each slot is bound to one box, whose value
    /// and limits are read and set in base units through the extension's field manager. A value
    /// confirmed in a slot's box is reported with the slot number.
    /// </summary>
    internal class DimensionHelper
    {
        public delegate void ValueConfirmedHandler(object sender, int slot, string name);

        /// <summary>
        /// Raised when a value is confirmed in one of the bound boxes.
        /// </summary>
        public event ValueConfirmedHandler ValueConfirmed;

        private readonly REXExtension extension;
        private readonly EditBox[] boxes;
        private readonly REXInterfaceType productType;

        public DimensionHelper(REXExtension extension, int slotCount, REXInterfaceType productType)
        {
            this.extension = extension;
            this.productType = productType;
            boxes = new EditBox[slotCount];
            extension.DFM.ControlUnitObjectOk += OnUnitObjectOk;
        }

        /// <summary>
        /// Binds the box to the slot as a section length.
        /// </summary>
        public void AddControl(int slot, EditBox box)
        {
            boxes[slot] = box;
            extension.DFM.AddUnitObject(box, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
        }

        /// <summary>
        /// Upper limit of the slot, in base units.
        /// </summary>
        public void SetMaxValue(int slot, bool check, double value)
        {
            if (boxes[slot] != null)
                extension.DFM.SetBaseMaxValue(boxes[slot], check, value);
        }

        /// <summary>
        /// Lower limit of the slot, in base units.
        /// </summary>
        public void SetMinValue(int slot, bool check, double value)
        {
            if (boxes[slot] != null)
                extension.DFM.SetBaseMinValue(boxes[slot], check, value);
        }

        /// <summary>
        /// Value of the slot in base units; 0 for a slot with no box.
        /// </summary>
        public double GetValue(int slot)
        {
            if (boxes[slot] == null)
                return 0.0;
            return extension.DFM.GetDataBase(boxes[slot]);
        }

        /// <summary>
        /// Sets the value of the slot in base units.
        /// </summary>
        public void SetValue(int slot, double value)
        {
            if (boxes[slot] != null)
                extension.DFM.SetDataBase(boxes[slot], value);
        }

        private void OnUnitObjectOk(IUnitObject unitObject)
        {
            if (ValueConfirmed == null)
                return;
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i] != null && ReferenceEquals(boxes[i], unitObject))
                {
                    ValueConfirmed(this, i, boxes[i].Name);
                    return;
                }
            }
        }
    }
}
