using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace REX.DReinfParapet.Resources.Dialogs
{
    /// <summary>
    /// Ties the edit boxes of a page to the values of the data, in base units (each box takes its
    /// unit category from its Tag) through a data field manager of the product. Boxes are known by
    /// themselves, by a key or by their slot (the order they were bound in). A value typed by the
    /// user is reported as ParameterChanged with the slot; values written here are not.
    /// </summary>
    internal class ControlBinder
    {
        public delegate void ParameterChangedHandler(object sender, int index);

        public event ParameterChangedHandler ParameterChanged;

        private readonly DataFieldManager fields;
        private readonly List<EditBox> slots;
        private readonly Dictionary<string, EditBox> keys = new Dictionary<string, EditBox>();
        private bool updating;

        public ControlBinder(REXExtension extension, REXInterfaceType product)
            : this(extension, 0, product)
        {
        }

        public ControlBinder(REXExtension extension, int count, REXInterfaceType product)
        {
            fields = new DataFieldManager(extension, product);
            slots = new List<EditBox>(count);
        }

        /// <summary>Takes every edit box of the controls (and of their children).</summary>
        public void RegisterControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                EditBox box = control as EditBox;
                if (box != null)
                    Register(box);
                if (control.Controls.Count > 0)
                    RegisterControls(control.Controls);
            }
        }

        /// <summary>Takes the box under the key, in the next slot.</summary>
        public void Bind(EditBox box, string key)
        {
            keys[key] = box;
            FuenwNXyK(slots.Count, box);
        }

        /// <summary>Takes the box in the given slot.</summary>
        public void FuenwNXyK(int index, EditBox box)
        {
            while (slots.Count <= index)
                slots.Add(null);
            slots[index] = box;
            Register(box);
        }

        public void SetText(EditBox box, string text)
        {
            Register(box);
            updating = true;
            fields.SetDataText(box, text);
            updating = false;
        }

        public void SetText(string key, string text)
        {
            EditBox box;
            if (keys.TryGetValue(key, out box))
                SetText(box, text);
        }

        public string GetText(string key)
        {
            EditBox box;
            return keys.TryGetValue(key, out box) ? fields.GetDataText(box) : "";
        }

        public void SetValue(EditBox box, double value)
        {
            Register(box);
            updating = true;
            fields.SetDataBase(box, value);
            updating = false;
        }

        public void SetValue(string key, double value)
        {
            EditBox box;
            if (keys.TryGetValue(key, out box))
                SetValue(box, value);
        }

        /// <summary>Writes the value of the box in the slot.</summary>
        public void fr(int index, double value)
        {
            if (index >= 0 && index < slots.Count && slots[index] != null)
                SetValue(slots[index], value);
        }

        public double GetValue(EditBox box)
        {
            return fields.GetDataBase(box);
        }

        public double GetValue(string key)
        {
            EditBox box;
            return keys.TryGetValue(key, out box) ? GetValue(box) : 0.0;
        }

        public double GetValueAt(int index)
        {
            return index >= 0 && index < slots.Count && slots[index] != null ? GetValue(slots[index]) : 0.0;
        }

        public void SetMaximum(EditBox box, bool check, double value)
        {
            Register(box);
            fields.SetBaseMaxValue(box, check, value);
        }

        public void SetMaximum(string key, bool check, double value)
        {
            EditBox box;
            if (keys.TryGetValue(key, out box))
                SetMaximum(box, check, value);
        }

        public void SetMinimum(EditBox box, bool check, double value)
        {
            Register(box);
            fields.SetBaseMinValue(box, check, value);
        }

        public void SetMinimum(string key, bool check, double value)
        {
            EditBox box;
            if (keys.TryGetValue(key, out box))
                SetMinimum(box, check, value);
        }

        /// <summary>Registers the box once and reports what the user types into it.</summary>
        private void Register(EditBox box)
        {
            if (fields.AddUnitObject(box, box.GetUniqueName()))
            {
                box.TextChanged += delegate
                {
                    int index = slots.IndexOf(box);
                    if (!updating && index >= 0 && ParameterChanged != null)
                        ParameterChanged(this, index);
                };
            }
        }
    }
}
