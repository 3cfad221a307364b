using Rcad.Common;
using Rcad.Common.Reinforcement;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Turns a bar group's distribution into the detailing program's distribution zones, in the
    /// drawing's units: each zone starts at its offset from the end of the zone before (from 0
    /// for the first) and ends at its last bar.
    /// </summary>
    internal static class DistrZoneBuilder
    {
        internal static RCADDistrZone[] Create(DistributionZone[] distribution, RCADSystem sys, double dPointSection, EUnit fromUnit, EUnit toUnit)
        {
            if (distribution == null)
            {
                return new RCADDistrZone[0];
            }
            RCADDistrZone[] zones = new RCADDistrZone[distribution.Length];
            double end = 0.0;
            for (int i = 0; i < zones.Length; i++)
            {
                double start = sys.Pref.Convert(distribution[i].Start, fromUnit, toUnit);
                double spacing = sys.Pref.Convert(distribution[i].Spacing, fromUnit, toUnit);
                int count = distribution[i].Count;
                zones[i].dOffsetBeg = start - end;
                zones[i].dSpace = spacing;
                zones[i].nBar = count;
                zones[i].dEnd = start + (count > 1 ? (count - 1) * spacing : 0.0);
                zones[i].dOffsetEnd = 0.0;
                end = zones[i].dEnd;
            }
            return zones;
        }
    }
}
