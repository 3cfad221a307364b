using System.Collections.Generic;
using System.Collections.ObjectModel;
using BarPlacements;

namespace BarLayers
{
    /// <summary>
    /// A bar type: a name, a diameter and the placements (bend diameters and material) it comes
    /// in. In the CAD host it stands for a rebar bar type; in the detailing program for a bar
    /// database whose placements are the diameters it offers.
    /// </summary>
    internal class LayerGroup
    {
        private string name;
        private double diameter;
        private List<BarPlacement> placements;

        public LayerGroup()
            : this("", 0.0)
        {
        }

        public LayerGroup(string name, double diameter)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            placements = new List<BarPlacement>();
        }

        public LayerGroup(string name, double diameter, BarPlacement placement)
            : this(name, diameter)
        {
            Add(placement);
        }

        public void Add(BarPlacement placement)
        {
            if (placement != null)
                placements.Add(placement);
        }

        public string GetName()
        {
            return name;
        }

        public double GetDiameter()
        {
            return diameter;
        }

        /// <summary>
        /// The value shown beside the group in the stirrup page (its diameter).
        /// </summary>
        public double pd()
        {
            return diameter;
        }

        public int PlacementCount()
        {
            return placements.Count;
        }

        /// <summary>
        /// An index out of range gives null.
        /// </summary>
        public BarPlacement GetPlacement(int index)
        {
            if (index >= 0 && index < placements.Count)
                return placements[index];
            return null;
        }

        public ReadOnlyCollection<BarPlacement> pc()
        {
            return new ReadOnlyCollection<BarPlacement>(placements);
        }

        /// <summary>
        /// Position of the placement (by reference), or -1.
        /// </summary>
        public int pb(BarPlacement placement)
        {
            return placements.IndexOf(placement);
        }

        public override string ToString()
        {
            return name;
        }
    }
}
