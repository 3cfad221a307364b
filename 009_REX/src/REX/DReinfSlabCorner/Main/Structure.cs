using System.Windows.Forms;
using REX.Common;
using System.Collections.Generic;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabCorner.Main
{
    public class Structure : REXExtensionObject
    {
        public Structure(REX.Common.REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// Lays out the bars of one corner's top or bottom reinforcement in plan (metres) into the data's
        /// ListRebarCoords, and the region they cover into ListRegionCoords. The region starts at the side covers
        /// Cx and Cy from the corner's two edges and reaches Lx along the first edge (VerX) and Ly along the second
        /// (VerY). Cross lays bars along both edges (spaced Sy and Sx), Horizontal along the first edge only
        /// (spaced Sy), Vertical along the second only (spaced Sx); Lines lays them, spaced Sx, across the corner's
        /// bisector at the top and along it at the bottom (a square of side Lx there). A switched-off
        /// reinforcement, or a synchronisation of None, leaves both lists empty. The layout does not depend on the
        /// dialog's language.
        /// </summary>
        internal void SetLayout(RebarEnums.SyncMode mode, int language, RnfPlacement placement, SlabGeomNodes node)
        {
            Data data = ((SlabCornerAddIn.ReinfExtension)ThisExtension).GetSlabData();
            data.ListRebarCoords.Clear();
            data.ListRegionCoords.Clear();
            if (mode == RebarEnums.SyncMode.None || node == null || !node.isCorner || placement == RnfPlacement.Unknown)
                return;
            int index = node.CornerNumber - 1;
            if (index < 0 || index >= data.Corners.Count)
                return;
            Data.DataRfn r = placement == RnfPlacement.Up ? data.Corners[index].Reinf1Up : data.Corners[index].Reinf2Down;
            if (!r.IsReinf)
                return;
            XYdbl ex = node.VerX, ey = node.VerY;
            double sin = System.Math.Abs(ex.X * ey.Y - ex.Y * ey.X);
            if (sin < 1e-6)
                return;
            double u0 = r.Cx / sin, v0 = r.Cy / sin;
            double u1 = r.Lx, v1 = r.RfnArr == RnfArr.Lines && placement == RnfPlacement.Down ? r.Lx : r.Ly;
            List<XYdbl> region = new List<XYdbl> { At(node, u0, v0), At(node, u1, v0), At(node, u1, v1), At(node, u0, v1) };
            foreach (XYdbl p in region)
                data.ListRegionCoords.Add(new Data.RegionCoords(p.X, p.Y));
            XYdbl bisector = new XYdbl(ex.X + ey.X, ex.Y + ey.Y).GetUnitVector();
            switch (r.RfnArr)
            {
                case RnfArr.Cross:
                    Lay(data, region, ex, r.Sy);
                    Lay(data, region, ey, r.Sx);
                    break;
                case RnfArr.Horizontal:
                    Lay(data, region, ex, r.Sy);
                    break;
                case RnfArr.Vertical:
                    Lay(data, region, ey, r.Sx);
                    break;
                case RnfArr.Lines:
                    Lay(data, region, placement == RnfPlacement.Up ? new XYdbl(-bisector.Y, bisector.X) : bisector, r.Sx);
                    break;
            }
        }

        private static XYdbl At(SlabGeomNodes node, double u, double v)
        {
            return new XYdbl(node.Coords.X + u * node.VerX.X + v * node.VerY.X, node.Coords.Y + u * node.VerX.Y + v * node.VerY.Y);
        }

        /// <summary>
        /// Bars along the direction, the given spacing apart (measured across them), from one side of the convex
        /// region to the other, each cut by the region's outline.
        /// </summary>
        private static void Lay(Data data, List<XYdbl> region, XYdbl direction, double spacing)
        {
            if (spacing <= 0)
                return;
            XYdbl d = direction.GetUnitVector(), n = new XYdbl(-d.Y, d.X);
            double min = double.MaxValue, max = double.MinValue;
            foreach (XYdbl p in region)
            {
                double t = p.X * n.X + p.Y * n.Y;
                min = System.Math.Min(min, t);
                max = System.Math.Max(max, t);
            }
            for (double t = min; t <= max + 1e-9; t += spacing)
            {
                // the region's points along the line: the line n·p = t cut by each side
                double sMin = double.MaxValue, sMax = double.MinValue;
                for (int i = 0; i < region.Count; i++)
                {
                    XYdbl a = region[i], b = region[(i + 1) % region.Count];
                    double ta = a.X * n.X + a.Y * n.Y - t, tb = b.X * n.X + b.Y * n.Y - t;
                    if ((ta > 1e-9 && tb > 1e-9) || (ta < -1e-9 && tb < -1e-9))
                        continue;
                    double k = System.Math.Abs(ta - tb) < 1e-12 ? 0 : ta / (ta - tb);
                    foreach (double kk in System.Math.Abs(ta - tb) < 1e-12 ? new[] { 0.0, 1.0 } : new[] { k })
                    {
                        double s = (a.X + kk * (b.X - a.X)) * d.X + (a.Y + kk * (b.Y - a.Y)) * d.Y;
                        sMin = System.Math.Min(sMin, s);
                        sMax = System.Math.Max(sMax, s);
                    }
                }
                if (sMax - sMin < 1e-6)
                    continue;
                data.ListRebarCoords.Add(new Data.RebarCoors(t * n.X + sMin * d.X, t * n.Y + sMin * d.Y, t * n.X + sMax * d.X, t * n.Y + sMax * d.Y));
            }
        }
    }
}
