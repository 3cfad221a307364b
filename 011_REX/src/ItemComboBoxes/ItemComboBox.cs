using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace ItemComboBoxes
{
    /// <summary>
    /// A combo box listing the plug-in's catalogue objects (bar specs, hooks or bar parameters)
    /// by name and handing back the object that is selected.
    /// </summary>
    internal class ItemComboBox : ComboBox
    {
        /// <summary>
        /// One entry: the catalogue object and the text shown for it.
        /// </summary>
        private class Entry
        {
            public readonly object Value;
            private readonly string text;

            public Entry(object value, string text)
            {
                Value = value;
                this.text = text;
            }

            public override string ToString()
            {
                return text;
            }
        }

        public void AddRebarSpecs(ReadOnlyCollection<RebarSpecs.RebarSpec> specs)
        {
            Items.Clear();
            foreach (RebarSpecs.RebarSpec spec in specs)
            {
                Items.Add(new Entry(spec, spec.GetFamilyName()));
            }
        }

        public void AddHooks(ReadOnlyCollection<RebarHooks.RebarHook> hooks)
        {
            Items.Clear();
            foreach (RebarHooks.RebarHook hook in hooks)
            {
                Items.Add(new Entry(hook, hook.GetFamilyName()));
            }
        }

        /// <summary>
        /// Bars are shown by the name of their material.
        /// </summary>
        public void AddBars(ReadOnlyCollection<RebarData2.BarParameters> bars)
        {
            Items.Clear();
            foreach (RebarData2.BarParameters bar in bars)
            {
                Items.Add(new Entry(bar, bar.Material != null ? bar.Material.Name() : ""));
            }
        }

        /// <summary>
        /// The selected catalogue object, or null when nothing is selected.
        /// </summary>
        public object GetSelectedItem()
        {
            Entry entry = SelectedItem as Entry;
            return entry != null ? entry.Value : null;
        }

        /// <summary>
        /// Selects the entry equal to value (by the catalogue classes' own equality); nothing is
        /// selected when none matches.
        /// </summary>
        public void SelectItem(object value)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Entry entry = Items[i] as Entry;
                if (entry != null && Matches(entry.Value, value))
                {
                    SelectedIndex = i;
                    return;
                }
            }
            SelectedIndex = -1;
        }

        private static bool Matches(object item, object value)
        {
            if (item is RebarSpecs.RebarSpec && value is RebarSpecs.RebarSpec)
            {
                return (RebarSpecs.RebarSpec)item == (RebarSpecs.RebarSpec)value;
            }
            if (item is RebarHooks.RebarHook && value is RebarHooks.RebarHook)
            {
                return (RebarHooks.RebarHook)item == (RebarHooks.RebarHook)value;
            }
            if (item is RebarData2.BarParameters && value is RebarData2.BarParameters)
            {
                return (RebarData2.BarParameters)item == (RebarData2.BarParameters)value;
            }
            return false;
        }
    }
}
