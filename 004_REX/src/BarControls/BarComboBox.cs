using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace BarControls
{
    /// <summary>
    /// Drop-down list of catalogue items (bar sizes, bend shapes or hooks). The items are the
    /// catalogue objects themselves, shown by their names.
    /// </summary>
    internal class BarComboBox : ComboBox
    {
        public void FillBars(ReadOnlyCollection<RebarShapes.BarSize> bars)
        {
            Fill(bars);
        }

        public void FillShapes(ReadOnlyCollection<am.BarBendShape> shapes)
        {
            Fill(shapes);
        }

        public void FillHooks(ReadOnlyCollection<Geometry.PolarVector> hooks)
        {
            Fill(hooks);
        }

        private void Fill<T>(IEnumerable<T> items)
        {
            Items.Clear();
            if (items == null)
            {
                return;
            }
            foreach (T item in items)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Selects the first item equal to the given one, comparing with the item type's own
        /// equality; leaves the selection unchanged when nothing matches.
        /// </summary>
        public void SelectItem(object item)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (ItemEquals(Items[i], item))
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }

        public object GetSelectedItem()
        {
            return SelectedIndex < 0 ? null : Items[SelectedIndex];
        }

        private static bool ItemEquals(object a, object b)
        {
            if (a is RebarShapes.BarSize && b is RebarShapes.BarSize)
            {
                return (RebarShapes.BarSize)a == (RebarShapes.BarSize)b;
            }
            if (a is am.BarBendShape && b is am.BarBendShape)
            {
                return (am.BarBendShape)a == (am.BarBendShape)b;
            }
            if (a is Geometry.PolarVector && b is Geometry.PolarVector)
            {
                return (Geometry.PolarVector)a == (Geometry.PolarVector)b;
            }
            return object.Equals(a, b);
        }
    }
}
