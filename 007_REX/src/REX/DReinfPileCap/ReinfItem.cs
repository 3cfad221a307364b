using System.Collections.Generic;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// A bar group: where it lies, the direction it is distributed along (the normal of the bars'
    /// plane), its distribution, its bar, its footprint in plan and whether its bars are alike.
    /// </summary>
    internal class ReinfItem
    {
        public BarSide Side;
        public double[] Direction;
        public DistributionZone[] Distribution;
        public int BarIndex;
        public double[] Contour;
        public ZoneType Zone;
        /// <summary>Single bars added to the set of the group.</summary>
        public List<BarArc> Extensions = new List<BarArc>();

        public void CopyFrom(ReinfItem item)
        {
            Side = item.Side;
            Direction = item.Direction;
            Distribution = item.Distribution;
            BarIndex = item.BarIndex;
            Contour = item.Contour;
            Zone = item.Zone;
            Extensions = new List<BarArc>(item.Extensions);
        }
    }
}
