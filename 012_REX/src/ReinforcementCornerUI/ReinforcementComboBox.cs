using System.Collections.ObjectModel;
using System.Windows.Forms;
using Measurements;

namespace ReinforcementCornerUI
{
    /// <summary>A drop-down list of the bar kinds (or of one bar kind's geometries) the pages choose from.</summary>
    internal class ReinforcementComboBox : ComboBox
    {
        public ReinforcementComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void AddBarItems(ReadOnlyCollection<BarEntry> bars)
        {
            if (bars == null)
                return;
            foreach (BarEntry bar in bars)
                Items.Add(bar);
        }

        public void AddGeometryItems(ReadOnlyCollection<BarGeometry> geometries)
        {
            if (geometries == null)
                return;
            foreach (BarGeometry geometry in geometries)
                Items.Add(geometry);
        }

        /// <summary>Selects the item when listed; otherwise the selection stays.</summary>
        public void SelectItem(object item)
        {
            int index = item == null ? -1 : Items.IndexOf(item);
            if (index >= 0)
                SelectedIndex = index;
        }

        public object GetSelectedItem()
        {
            return SelectedIndex >= 0 ? Items[SelectedIndex] : null;
        }
    }
}
