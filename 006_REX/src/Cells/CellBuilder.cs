using System;
using App.Layout;

namespace Cells
{
    /// <summary>
    /// Builds the spacing zones from the zone boundaries (one more than the zones) and the
    /// spacing of each zone.
    /// </summary>
    internal class CellBuilder
    {
        private readonly double[] positions;
        private readonly double[] spacings;

        public CellBuilder(double[] positions, double[] spacings)
        {
            this.positions = positions;
            this.spacings = spacings;
        }

        /// <summary>
        /// Each zone holds the bars from its start up to, not including, its end; the last zone
        /// also holds a bar at its end. A zone shorter than its spacing still holds one bar.
        /// </summary>
        public Cell[] Build()
        {
            Cell[] cells = new Cell[spacings.Length];
            for (int i = 0; i < spacings.Length; i++)
            {
                double length = positions[i + 1] - positions[i];
                double spacing = spacings[i];
                int count = spacing > 0 ? (int)Math.Floor(length / spacing + 1e-09) : 0;
                if (i == spacings.Length - 1 || count == 0)
                {
                    count++;
                }
                cells[i].Start = positions[i];
                cells[i].End = positions[i + 1];
                cells[i].Spacing = spacing;
                cells[i].Count = count;
            }
            return cells;
        }
    }
}
