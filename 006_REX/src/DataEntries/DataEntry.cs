using System.Collections.Generic;
using BarTools;

namespace DataEntries
{
    /// <summary>
    /// One bar type offered in the dialogs: its name, its diameter (base units) and its bar
    /// dimension records.
    /// </summary>
    internal class DataEntry
    {
        private string name = "";
        private double diameter;
        private readonly List<BarDimensions> items = new List<BarDimensions>();

        public DataEntry()
        {
        }

        public DataEntry(string name, double diameter, BarDimensions dimensions)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            if (dimensions != null)
            {
                items.Add(dimensions);
            }
        }

        public string GetName()
        {
            return name;
        }

        /// <summary>
        /// The bar diameter: lengths given in diameters are multiplied by it.
        /// </summary>
        public double GetUnitValue()
        {
            return diameter;
        }

        public int GetItemCount()
        {
            return items.Count;
        }

        public BarDimensions GetItem(int index)
        {
            return items[index];
        }
    }
}
