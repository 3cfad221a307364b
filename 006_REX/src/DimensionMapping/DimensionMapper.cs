using System;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace DimensionMapping
{
    /// <summary>
    /// Binds the edit boxes of a page to numbered slots. Values are read and written in base
    /// units through the extension's data field manager (each box takes its unit from its Tag).
    /// User edits are reported as ValueChanged (with the typed text) and, when the box is left,
    /// as ValueValidated; values written through the mapper raise neither.
    /// </summary>
    internal class DimensionMapper
    {
        public delegate void ValueChangedHandler(object sender, int index, string text);

        public delegate void ValueValidatedHandler(object sender, int index);

        public event ValueChangedHandler ValueChanged;

        public event ValueValidatedHandler ValueValidated;

        private readonly REXExtension extension;
        private readonly REXInterfaceType interfaceType;
        private readonly EditBox[] boxes;
        private bool updating;

        public DimensionMapper(REXExtension extension, int count, REXInterfaceType interfaceType)
        {
            this.extension = extension;
            this.interfaceType = interfaceType;
            boxes = new EditBox[count];
        }

        public void AddControl(int index, EditBox box)
        {
            if (boxes[index] == box)
            {
                return;
            }
            boxes[index] = box;
            extension.DFM.AddUnitObject(box);
            box.TextChanged += delegate
            {
                if (!updating && ValueChanged != null)
                {
                    ValueChanged(this, index, box.Text);
                }
            };
            box.Validated += delegate
            {
                if (!updating && ValueValidated != null)
                {
                    ValueValidated(this, index);
                }
            };
        }

        public double GetValue(int index)
        {
            return boxes[index] != null ? extension.DFM.GetDataBase(boxes[index]) : 0.0;
        }

        public void SetValue(int index, double value)
        {
            if (boxes[index] == null)
            {
                return;
            }
            updating = true;
            extension.DFM.SetDataBase(boxes[index], value);
            updating = false;
        }

        public void SetText(int index, string text)
        {
            if (boxes[index] == null)
            {
                return;
            }
            updating = true;
            extension.DFM.SetDataText(boxes[index], text);
            updating = false;
        }

        public void SetMinValue(int index, bool check, double value)
        {
            if (boxes[index] != null)
            {
                extension.DFM.SetBaseMinValue(boxes[index], check, value);
            }
        }

        public void SetMaxValue(int index, bool check, double value)
        {
            if (boxes[index] != null)
            {
                extension.DFM.SetBaseMaxValue(boxes[index], check, value);
            }
        }
    }
}
