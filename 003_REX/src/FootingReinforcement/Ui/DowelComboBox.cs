using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace FootingReinforcement
{
    /// <summary>
    /// A drop-down list of bar-library items (bar sizes, their variants or hooks) shown by name;
    /// the selection is the item itself.
    /// </summary>
    internal class DowelComboBox : ComboBox
    {
        public void FillDiameters(ReadOnlyCollection<BarDiameterItem> items)
        {
            Fill(items);
        }

        public void FillAngles(ReadOnlyCollection<Angle> items)
        {
            Fill(items);
        }

        public void FillSpacings(ReadOnlyCollection<BarSpacingItem> items)
        {
            Fill(items);
        }

        public object GetSelectedItem()
        {
            return SelectedIndex >= 0 ? Items[SelectedIndex] : null;
        }

        /// <summary>
        /// Selects the item itself, or else the first one shown under the same name; nothing
        /// changes when neither is in the list.
        /// </summary>
        public void SelectItem(object item)
        {
            if (item == null)
                return;
            int index = Items.IndexOf(item);
            if (index < 0)
            {
                string name = item.ToString();
                for (int i = 0; i < Items.Count && index < 0; i++)
                    if (Items[i].ToString() == name)
                        index = i;
            }
            if (index >= 0)
                SelectedIndex = index;
        }

        private void Fill<T>(ReadOnlyCollection<T> items)
        {
            Items.Clear();
            if (items == null)
                return;
            foreach (T item in items)
                Items.Add(item);
        }
    }
}
