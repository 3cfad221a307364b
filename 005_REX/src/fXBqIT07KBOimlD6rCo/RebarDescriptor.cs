using System.Collections.Generic;
using System.Collections.ObjectModel;
using aVoEGv0mVfLoJSsksq1;

namespace fXBqIT07KBOimlD6rCo
{
    /// <summary>
    /// A bar type as the dialogs and the data know it: its name, its diameter (metres) and the
    /// ways it can be bent (steel and bend diameters). Shown in a list by its name.
    /// </summary>
    internal class RebarDescriptor
    {
        private readonly string name;
        private readonly double diameter;
        private readonly List<ItemOption> shapes = new List<ItemOption>();

        public RebarDescriptor(string name, double diameter, ItemOption shape)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            if (shape != null)
                shapes.Add(shape);
        }

        public string GetName()
        {
            return name;
        }

        public double GetDiameter()
        {
            return diameter;
        }

        public int GetShapeCount()
        {
            return shapes.Count;
        }

        public ItemOption GetShape(int index)
        {
            return shapes[index];
        }

        public void AddShape(ItemOption shape)
        {
            shapes.Add(shape);
        }

        /// <summary>
        /// The index of the option, matched by reference or by its text; -1 when absent.
        /// </summary>
        public int s5SNkgusT(ItemOption option)
        {
            if (option == null)
                return -1;
            int index = shapes.IndexOf(option);
            if (index < 0)
                index = shapes.FindIndex(s => s.ToString() == option.ToString());
            return index;
        }

        /// <summary>
        /// Drops options that repeat an earlier one (same steel and bend diameters), so a list
        /// shows each once.
        /// </summary>
        public void OgPMAtENe()
        {
            for (int i = shapes.Count - 1; i > 0; i--)
            {
                if (shapes.FindIndex(s => s.ToString() == shapes[i].ToString()) < i)
                    shapes.RemoveAt(i);
            }
        }

        public ReadOnlyCollection<ItemOption> a39SwJJap()
        {
            return shapes.AsReadOnly();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
