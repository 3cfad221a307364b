using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace UnitBinding
{
    /// <summary>
    /// Binds a page's edit boxes to keys (or slots) and reads and writes their values in base
    /// units. The unit of each box comes from its Tag ("UC_SectionDim", "UC_Number", ...); the boxes
    /// show display units whatever the interface type is, as the data holds base units. Typing in a box
    /// raises ValueChanged, leaving it raises EditFinished, both with the box's slot.
    /// </summary>
    internal class EditUnitBinder
    {
        public delegate void BinderValueHandler(object sender, int index, string name);

        public delegate void BinderFinishedHandler(object sender, int index);

        public event BinderValueHandler ValueChanged;

        public event BinderFinishedHandler EditFinished;

        private class Binding
        {
            public EditBox Box;

            public string Name;

            public string UnitName;

            public int Decimals;
        }

        private REXExtension extension;

        private Binding[] slots;

        private int nextSlot;

        /// <summary>
        /// Set while the binder writes into a box, so its own writes raise no ValueChanged.
        /// </summary>
        private bool updating;

        public EditUnitBinder(REXExtension extension, int count, REXInterfaceType interfaceType)
        {
            this.extension = extension;
            slots = new Binding[Math.Max(count, 0)];
            nextSlot = 0;
        }

        /// <summary>
        /// Binds the box to the next free slot under the given key.
        /// </summary>
        public void Register(EditBox box, string name)
        {
            Bind(nextSlot, box, name);
        }

        public void AddEditBox(int slot, EditBox box)
        {
            Bind(slot, box, box.Name);
        }

        private void Bind(int slot, EditBox box, string name)
        {
            if (box == null || slot < 0)
            {
                return;
            }
            if (slot >= slots.Length)
            {
                Array.Resize(ref slots, slot + 1);
            }
            Binding binding = new Binding();
            binding.Box = box;
            binding.Name = name;
            ParseTag(box.Tag, out binding.UnitName, out binding.Decimals);
            slots[slot] = binding;
            if (slot >= nextSlot)
            {
                nextSlot = slot + 1;
            }
            if (binding.UnitName != "")
            {
                box.UnitSymbol = extension.Units.DisplayName(binding.UnitName, (double)binding.Decimals);
            }
            int index = slot;
            box.TextChanged += delegate (object sender, EventArgs e)
            {
                if (!updating && ValueChanged != null)
                {
                    ValueChanged(this, index, name);
                }
            };
            box.LostFocus += delegate (object sender, EventArgs e)
            {
                if (EditFinished != null)
                {
                    EditFinished(this, index);
                }
            };
        }

        /// <summary>
        /// The Tag holds the unit name, optionally followed by a space, comma or dot and the
        /// number of decimals ("UC_SectionDim,2"); without it the power is 1.
        /// </summary>
        private static void ParseTag(object tag, out string unitName, out int decimals)
        {
            unitName = "";
            decimals = 1;
            if (tag == null)
            {
                return;
            }
            string text = tag.ToString();
            int separator = text.IndexOfAny(new char[] { ' ', ',', '.' });
            if (separator < 0)
            {
                unitName = text;
                return;
            }
            unitName = text.Substring(0, separator);
            int value;
            if (int.TryParse(text.Substring(separator + 1).Trim(), out value))
            {
                decimals = value;
            }
        }

        private Binding Find(string name)
        {
            foreach (Binding binding in slots)
            {
                if (binding != null && binding.Name == name)
                {
                    return binding;
                }
            }
            return null;
        }

        private Binding Find(int slot)
        {
            if (slot < 0 || slot >= slots.Length)
            {
                return null;
            }
            return slots[slot];
        }

        private double ToDisplay(Binding binding, double value)
        {
            if (binding.UnitName == "")
            {
                return value;
            }
            return extension.Units.Display(value, binding.UnitName, (double)binding.Decimals);
        }

        private double FromDisplay(Binding binding, double value)
        {
            if (binding.UnitName == "")
            {
                return value;
            }
            return extension.Units.Base(value, binding.UnitName, (double)binding.Decimals);
        }

        public void SetValue(string name, double value)
        {
            SetValue(Find(name), value);
        }

        public void SetValue(int slot, double value)
        {
            SetValue(Find(slot), value);
        }

        private void SetValue(Binding binding, double value)
        {
            if (binding == null)
            {
                return;
            }
            updating = true;
            binding.Box.SetValue(ToDisplay(binding, value));
            updating = false;
        }

        /// <summary>
        /// An unknown key gives 0.
        /// </summary>
        public double GetValue(string name)
        {
            return GetValue(Find(name));
        }

        public double GetValue(int slot)
        {
            return GetValue(Find(slot));
        }

        private double GetValue(Binding binding)
        {
            if (binding == null)
            {
                return 0.0;
            }
            return FromDisplay(binding, binding.Box.GetValue());
        }

        public void SetText(int slot, string text)
        {
            Binding binding = Find(slot);
            if (binding == null)
            {
                return;
            }
            updating = true;
            binding.Box.Text = text;
            updating = false;
        }

        public void SetMaxValue(string name, bool check, double value)
        {
            Binding binding = Find(name);
            if (binding == null)
            {
                return;
            }
            binding.Box.RangeMaxCheck = check;
            binding.Box.RangeMax = ToDisplay(binding, value);
        }

        public void SetMinValue(string name, bool check, double value)
        {
            Binding binding = Find(name);
            if (binding == null)
            {
                return;
            }
            binding.Box.RangeMinCheck = check;
            binding.Box.RangeMin = ToDisplay(binding, value);
        }
    }
}
