using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FootingReinforcement
{
    /// <summary>
    /// A bar size offered to the user: its name, its diameter and the variants (steel, bend
    /// diameters) the document has for it.
    /// </summary>
    internal class BarDiameterItem
    {
        private string name = "";
        private double diameter;
        private List<BarSpacingItem> spacings = new List<BarSpacingItem>();

        public BarDiameterItem() { }

        public BarDiameterItem(string name, double diameter, BarSpacingItem spacing)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            if (spacing != null)
                spacings.Add(spacing);
        }

        public string GetName() { return name; }

        public double GetDiameter() { return diameter; }

        public void AddSpacing(BarSpacingItem spacing) { spacings.Add(spacing); }

        public int SpacingCount() { return spacings.Count; }

        /// <summary>An index out of range gives a new empty item.</summary>
        public BarSpacingItem GetSpacing(int index)
        {
            if (index >= 0 && index < spacings.Count)
                return spacings[index];
            return new BarSpacingItem();
        }

        public ReadOnlyCollection<BarSpacingItem> GetSpacings() { return new ReadOnlyCollection<BarSpacingItem>(spacings); }

        public int IndexOfSpacing(BarSpacingItem spacing) { return spacings.IndexOf(spacing); }

        public override string ToString() { return name; }
    }
}
