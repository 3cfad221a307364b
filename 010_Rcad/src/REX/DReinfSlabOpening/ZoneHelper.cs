using Rcad.Common;
using Rcad.Common.Reinforcement;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Turns the stirrup zones of one side into distribution zones of the detailing program drawing.
    /// </summary>
    internal static class ZoneHelper
    {
        /// <summary>
        /// Each zone starts at its Start along the side and runs Length with Spacing and Count;
        /// offsets are measured from the end of the previous zone (from the side's start for the
        /// first one). All lengths go from the geometry unit to the drawing unit. A null side gives
        /// no zone.
        /// </summary>
        public static RCADDistrZone[] CreateZones(ReinforcementLayer[] layers, RCADSystem sys, double boundaryStart, EUnit fromUnit, EUnit toUnit)
        {
            if (layers == null)
            {
                return new RCADDistrZone[0];
            }
            RCADDistrZone[] zones = new RCADDistrZone[layers.Length];
            double previousEnd = 0.0;
            for (int i = 0; i < layers.Length; i++)
            {
                double start = sys.Pref.Convert(layers[i].Start, fromUnit, toUnit);
                double length = sys.Pref.Convert(layers[i].Length, fromUnit, toUnit);
                zones[i].dOffsetBeg = start - previousEnd;
                zones[i].dEnd = start + length;
                zones[i].dOffsetEnd = 0.0;
                zones[i].dSpace = sys.Pref.Convert(layers[i].Spacing, fromUnit, toUnit);
                zones[i].nBar = layers[i].Count;
                previousEnd = zones[i].dEnd;
            }
            return zones;
        }
    }
}
