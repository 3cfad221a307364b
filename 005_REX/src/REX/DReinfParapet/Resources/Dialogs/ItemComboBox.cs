using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace REX.DReinfParapet.Resources.Dialogs
{
    /// <summary>
    /// A drop-down list of data items (bar types, their bendings, hooks) shown by their names; the
    /// selection is read and set as the item itself.
    /// </summary>
    internal class ItemComboBox : ComboBox
    {
        public ItemComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>The selected item, or null.</summary>
        public object dkcXqCSbx()
        {
            return SelectedItem;
        }

        /// <summary>
        /// Selects the given item, or the listed one shown by the same name; when neither is listed
        /// and nothing is selected yet, the first item.
        /// </summary>
        public void YXE42xLWi(object item)
        {
            int index = item != null ? Items.IndexOf(item) : -1;
            if (index < 0 && item != null)
            {
                for (int i = 0; i < Items.Count && index < 0; i++)
                {
                    if (Items[i].ToString() == item.ToString())
                        index = i;
                }
            }
            if (index < 0 && SelectedIndex < 0 && Items.Count > 0)
                index = 0;
            if (index >= 0)
                SelectedIndex = index;
        }

        /// <summary>Adds bar types.</summary>
        public void lgfNam6T3(ReadOnlyCollection<fXBqIT07KBOimlD6rCo.RebarDescriptor> items)
        {
            AddAll(items);
        }

        /// <summary>Adds hook types.</summary>
        public void t2GwCuO83(ReadOnlyCollection<ah.HookDescriptor> items)
        {
            AddAll(items);
        }

        /// <summary>Adds the bendings of a bar type.</summary>
        public void iqaUZsgxt(ReadOnlyCollection<aVoEGv0mVfLoJSsksq1.ItemOption> items)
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
