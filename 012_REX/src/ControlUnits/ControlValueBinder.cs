using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;

namespace ControlUnits
{
    /// <summary>
    /// Edit boxes of a page bound by parameter name, in the order they are registered (the index a
    /// handler gets). Values go in and out in the base units the data keeps and are shown in the
    /// user's display units of the unit the box's Tag names ("UC_..."); a box without a unit shows
    /// the value as it is. Every change of a box's value, typed or written here, is reported by both
    /// events, except a change made by a handler of these events.
    /// </summary>
    internal class ControlValueBinder
    {
        public delegate void ParameterChangedHandler(object sender, int index, string name);

        public delegate void ParameterLimitChangedHandler(object sender, int index);

        public event ParameterChangedHandler ParameterChanged;

        public event ParameterLimitChangedHandler ParameterLimitChanged;

        private readonly REXExtension extension;
        private readonly REXInterfaceType interfaceType;
        private readonly List<string> names = new List<string>();
        private readonly List<EditBox> boxes = new List<EditBox>();
        private bool notifying;

        public ControlValueBinder(REXExtension extension, REXInterfaceType interfaceType)
        {
            this.extension = extension;
            this.interfaceType = interfaceType;
        }

        /// <summary>Binds the box under the name; a name given again rebinds it to the new box.</summary>
        public void Register(EditBox box, string name)
        {
            if (box == null || name == null)
                return;
            int index = names.IndexOf(name);
            if (index < 0)
            {
                names.Add(name);
                boxes.Add(box);
                index = names.Count - 1;
            }
            else
            {
                boxes[index] = box;
            }
            string unit = Unit(box);
            if (unit != "")
            {
                box.UnitSymbol = extension.Units.DisplayName(unit);
            }
            box.TextChanged += delegate(object sender, EventArgs e) { Notify(box); };
        }

        /// <summary>The value in base units; 0 for an unknown name or a box without a number.</summary>
        public double GetValue(string name)
        {
            EditBox box = Box(name);
            if (box == null)
                return 0.0;
            string unit = Unit(box);
            double value = box.GetValue();
            return unit == "" ? value : extension.Units.Base(value, unit);
        }

        /// <summary>Shows the value, given in base units.</summary>
        public void SetValue(string name, double value)
        {
            EditBox box = Box(name);
            if (box == null)
                return;
            string unit = Unit(box);
            box.SetValue(unit == "" ? value : extension.Units.Display(value, unit));
        }

        public string GetText(string name)
        {
            EditBox box = Box(name);
            return box == null ? "" : box.Text;
        }

        public void SetText(string name, string text)
        {
            EditBox box = Box(name);
            if (box != null)
                box.SetValue(text ?? "");
        }

        /// <summary>The upper limit in base units; check false lifts it.</summary>
        public void SetMaximumLimit(string name, bool check, double value)
        {
            EditBox box = Box(name);
            if (box == null)
                return;
            string unit = Unit(box);
            box.RangeMaxCheck = check;
            box.RangeMax = unit == "" ? value : extension.Units.Display(value, unit);
        }

        /// <summary>The lower limit in base units; check false lifts it.</summary>
        public void SetMinimumLimit(string name, bool check, double value)
        {
            EditBox box = Box(name);
            if (box == null)
                return;
            string unit = Unit(box);
            box.RangeMinCheck = check;
            box.RangeMin = unit == "" ? value : extension.Units.Display(value, unit);
        }

        private EditBox Box(string name)
        {
            int index = names.IndexOf(name);
            return index >= 0 ? boxes[index] : null;
        }

        /// <summary>The unit name the box's Tag holds ("UC_SectionDim"), or "" for none.</summary>
        private static string Unit(EditBox box)
        {
            string tag = box.Tag as string;
            return tag != null && tag.StartsWith("UC_") ? tag : "";
        }

        private void Notify(EditBox box)
        {
            int index = boxes.IndexOf(box);
            if (notifying || index < 0)
                return;
            notifying = true;
            try
            {
                if (ParameterChanged != null)
                    ParameterChanged(this, index, names[index]);
                if (ParameterLimitChanged != null)
                    ParameterLimitChanged(this, index);
            }
            finally
            {
                notifying = false;
            }
        }
    }
}
