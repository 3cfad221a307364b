using Rcad.Common;
using Rcad.Common.Reinforcement;

namespace App.Layout
{
    /// <summary>
    /// Turns the spacing zones of the pile into distribution zones of the drawing.
    /// </summary>
    internal static class DistZoneFactory
    {
        /// <summary>
        /// Zone ends are measured from the first zone start; lengths are converted from the element
        /// unit to the drawing unit and startOffset (drawing unit) is added to each end.
        /// </summary>
        public static RCADDistrZone[] Create(Cell[] cells, RCADSystem rcad, double startOffset, EUnit elementUnit, EUnit rcadUnit)
        {
            if (cells == null)
            {
                return new RCADDistrZone[0];
            }
            RCADDistrZone[] zones = new RCADDistrZone[cells.Length];
            double origin = cells.Length > 0 ? cells[0].Start : 0.0;
            for (int i = 0; i < cells.Length; i++)
            {
                zones[i].nBar = cells[i].Count;
                zones[i].dSpace = rcad.Pref.Convert(cells[i].Spacing, elementUnit, rcadUnit);
                zones[i].dEnd = startOffset + rcad.Pref.Convert(cells[i].End - origin, elementUnit, rcadUnit);
                zones[i].iShowLine = 1;
            }
            return zones;
        }
    }
}
