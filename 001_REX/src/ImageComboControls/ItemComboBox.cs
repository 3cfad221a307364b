using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace ImageComboControls
{
    /// <summary>
    /// A drop-down list of data items (bar types, placements, hooks) shown by their names; the
    /// selection is read and set as the item itself.
    /// </summary>
    internal class ItemComboBox : ComboBox
    {
        public ItemComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// The selected item, or null.
        /// </summary>
        public object yf()
        {
            return SelectedItem;
        }

        /// <summary>
        /// Selects the given item when the list holds it; otherwise the selection stays.
        /// </summary>
        public void NycVAypmO(object item)
        {
            if (item == null)
                return;
            int index = Items.IndexOf(item);
            if (index >= 0)
                SelectedIndex = index;
        }

        /// <summary>
        /// Adds hook items.
        /// </summary>
        public void oa6jwVRHo(ReadOnlyCollection<BarCountItems.BarItem> items)
        {
            AddAll(items);
        }

        /// <summary>
        /// Adds bar types.
        /// </summary>
        public void X2A2f6NSr(ReadOnlyCollection<BarLayers.LayerGroup> items)
        {
            AddAll(items);
        }

        /// <summary>
        /// Adds the placements of a bar type.
        /// </summary>
        public void ZoGGefT5x(ReadOnlyCollection<BarPlacements.BarPlacement> items)
        {
            AddAll(items);
        }

        private void AddAll<T>(IEnumerable<T> items)
        {
            if (items == null)
                return;
            foreach (T item in items)
                Items.Add(item);
        }
    }
}
