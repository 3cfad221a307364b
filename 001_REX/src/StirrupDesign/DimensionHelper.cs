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
        public delegate void bE34jtcshT2qh9mZXJ(object sender, int slot, string name);

        /// <summary>
        /// Raised when a value is confirmed in one of the bound boxes.
        /// </summary>
        public event bE34jtcshT2qh9mZXJ YOZdPPHyk6;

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
        public void NvqtKbr6h(int slot, EditBox box)
        {
            boxes[slot] = box;
            extension.DFM.AddUnitObject(box, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
        }

        /// <summary>
        /// Upper limit of the slot, in base units.
        /// </summary>
        public void mTUrAa5Bi(int slot, bool check, double value)
        {
            if (boxes[slot] != null)
                extension.DFM.SetBaseMaxValue(boxes[slot], check, value);
        }

        /// <summary>
        /// Lower limit of the slot, in base units.
        /// </summary>
        public void apqKT88KA(int slot, bool check, double value)
        {
            if (boxes[slot] != null)
                extension.DFM.SetBaseMinValue(boxes[slot], check, value);
        }

        /// <summary>
        /// Value of the slot in base units; 0 for a slot with no box.
        /// </summary>
        public double MjmsHpX0y(int slot)
        {
            if (boxes[slot] == null)
                return 0.0;
            return extension.DFM.GetDataBase(boxes[slot]);
        }

        /// <summary>
        /// Sets the value of the slot in base units.
        /// </summary>
        public void kj(int slot, double value)
        {
            if (boxes[slot] != null)
                extension.DFM.SetDataBase(boxes[slot], value);
        }

        private void OnUnitObjectOk(IUnitObject unitObject)
        {
            if (YOZdPPHyk6 == null)
                return;
            for (int i = 0; i < boxes.Length; i++)
            {
                if (boxes[i] != null && ReferenceEquals(boxes[i], unitObject))
                {
                    YOZdPPHyk6(this, i, boxes[i].Name);
                    return;
                }
            }
        }
    }
}
