using System.Collections.Generic;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// A bar of the catalogue the dialog offers: the name of the CAD host's bar type, its
    /// diameter and its bendings (one per material). A new entry has an empty name.
    /// </summary>
    internal class BarCatalogEntry
    {
        private readonly string name;
        private readonly double diameter;
        private readonly List<BarBendingDefinition> bendings = new List<BarBendingDefinition>();

        public BarCatalogEntry()
        {
            name = "";
        }

        public BarCatalogEntry(string name, double diameter, BarBendingDefinition bending)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            if (bending != null)
            {
                bendings.Add(bending);
            }
        }

        public string GetName()
        {
            return name;
        }

        public double GetDiameter()
        {
            return diameter;
        }

        public int BendingCount()
        {
            return bendings.Count;
        }

        public BarBendingDefinition GetBending(int index)
        {
            return bendings[index];
        }
    }
}
