using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Measurements
{
    /// <summary>
    /// A bar kind the pages offer (one per bar type of the CAD host document): its name, its
    /// diameter and the ways it is bent and made (usually one).
    /// </summary>
    internal class BarEntry
    {
        private string name;
        private double diameter;
        private List<BarGeometry> geometries = new List<BarGeometry>();

        /// <summary>An empty entry: no name, diameter 0, no geometry.</summary>
        public BarEntry()
        {
            name = "";
        }

        public BarEntry(string name, double diameter, BarGeometry geometry)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            if (geometry != null)
            {
                geometries.Add(geometry);
            }
        }

        public string GetName() { return name; }

        public double GetDiameter() { return diameter; }

        public int GetGeometryCount() { return geometries.Count; }

        /// <summary>Null for an index out of range.</summary>
        public BarGeometry GetGeometry(int index)
        {
            return index >= 0 && index < geometries.Count ? geometries[index] : null;
        }

        public int IndexOfGeometry(BarGeometry geometry)
        {
            return geometries.IndexOf(geometry);
        }

        public ReadOnlyCollection<BarGeometry> GetGeometries()
        {
            return new ReadOnlyCollection<BarGeometry>(geometries);
        }

        /// <summary>The combo lists show the name.</summary>
        public override string ToString()
        {
            return name;
        }
    }
}
