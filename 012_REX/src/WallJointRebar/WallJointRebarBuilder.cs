using System;
using System.Collections.Generic;
using Counting;
using REX.DReinfWallCorner;
using Robotics.Motion;
using WallCornerReinforcement4;

namespace WallJointRebar
{
    /// <summary>
    /// The bar layout of a wall joint. In plan, the joint is the crossing point P of the walls'
    /// axes, the first wall's direction u1 and the second wall's u2 (both from P to the wall's far
    /// end; for a wall running through, to one of its ends). Each wall has two bar lines, one per
    /// face, at the face's cover plus half the bar diameter from the face: the inner one (towards
    /// the other wall) and the outer one. The joint zone reaches along a wall to the other wall's
    /// face; a bar's leg goes on past it by its anchorage length, but stops at the end cover of the
    /// wall.
    ///
    /// Horizontal bars (one shape each, repeated up the walls from the bottom cover to the top
    /// cover at their spacing): main bars take the first bar kind, anchorage length and spacing,
    /// secondary bars the second ones.
    /// - Corner. Type 1: a U bar in each wall round the joint, closed along the outer face of the
    ///   other wall (main in the first wall, secondary in the second). Type 2: an L bar along the
    ///   outer faces (main) and one along the inner faces (secondary). Type 3: the outer L bar and
    ///   the second wall's U bar. Type 4: the first wall's U bar and the inner L bar.
    /// - T (the first wall runs through, the second ends on it). Type 1: a straight bar along the
    ///   first wall's far face across the joint (main) and a U bar in the second wall closed along
    ///   that face (secondary). Type 2: the straight bar and two L bars turning from the second
    ///   wall's faces into the first wall's near face. Type 3: the U bar only.
    /// - Cross. Type 1: an L bar in each of the four inner corners, main in two opposite corners,
    ///   secondary in the other two.
    /// Longitudinal bars (when on, the third bar kind): one vertical bar inside every bend of the
    /// horizontal bars, from the bottom cover to the top cover.
    /// Lengths in metres, in the frame of the joint's geometry data.
    /// </summary>
    internal class WallJointRebarBuilder
    {
        private const double Tolerance = 1e-6;

        private readonly WallCornerData data;
        private readonly Counters counters;
        private readonly BarCatalog catalog;

        private double[] cross;
        private double[] u1, u2, n1, n2;
        private double base0, top, endCover;
        private DataWall first, second;

        public WallJointRebarBuilder(WallCornerData data, Counters counters, BarCatalog catalog)
        {
            this.data = data;
            this.counters = counters;
            this.catalog = catalog;
        }

        public BarPlacementSet BuildReinforcement()
        {
            BarPlacementSet placement = new BarPlacementSet();
            DataGeometry geometry = data.Geometry;
            if (geometry.CountWall < 2 || geometry.typeJoint == TypeShape.NULL || catalog.Records == null)
                return placement;
            first = geometry.DataWall(geometry.IndxFisrtElem);
            second = geometry.DataWall(geometry.IndxSecondElem);
            cross = first.ptCross;
            u1 = Unit(new double[] { first.wallOrient[0], first.wallOrient[1], 0.0 });
            u2 = Unit(new double[] { second.wallOrient[0], second.wallOrient[1], 0.0 });
            // The normals point to the other wall's side (for a wall running through, either side).
            n1 = Unit(Sub(u2, Mul(u1, Dot(u1, u2))));
            n2 = Unit(Sub(u1, Mul(u2, Dot(u1, u2))));
            if (Length(n1) < Tolerance || Length(n2) < Tolerance)
                return placement;
            endCover = data.Offset.Offset;
            base0 = cross[2] + endCover;
            top = cross[2] + Math.Min(geometry.Height1, geometry.Height2) - endCover;

            WallCornerData.CornerBarSettings bars = data.CornerBars;
            double d1 = Record(counters.FirstCount).Diameter;
            double d2 = Record(counters.SecondCount).Diameter;
            List<double[]> mainShapes = new List<double[]>();
            List<double[]> secondaryShapes = new List<double[]>();
            TypeReinf type = (TypeReinf)bars.WallIndex;
            switch (geometry.typeJoint)
            {
                case TypeShape.CORNER:
                    BuildCorner(type, d1, d2, bars.StartLength, bars.EndLength, mainShapes, secondaryShapes);
                    break;
                case TypeShape.T_SHAPE:
                    BuildTee(type, d1, d2, bars.StartLength, bars.EndLength, mainShapes, secondaryShapes);
                    break;
                case TypeShape.CROSS:
                    BuildCross(d1, d2, bars.StartLength, bars.EndLength, mainShapes, secondaryShapes);
                    break;
            }
            foreach (double[] shape in mainShapes)
                AddGroup(placement, shape, counters.FirstCount, bars.StartOffset, 0.0);
            // The secondary bars lie just above the main ones where the shapes meet.
            foreach (double[] shape in secondaryShapes)
                AddGroup(placement, shape, counters.SecondCount, bars.EndOffset, mainShapes.Count > 0 ? 0.5 * (d1 + d2) : 0.0);
            if (data.Offset.IsEnabled)
                AddLongitudinalBars(placement);
            // The plan drawing cuts each wall a little past the bars' reach along it.
            geometry.Len1 = Extent(placement, u1, first);
            geometry.Len2 = Extent(placement, u2, second);
            placement.LineBars.AddRange(placement.Groups);
            placement.PointBars.AddRange(placement.SingleBars);
            return placement;
        }

        private void BuildCorner(TypeReinf type, double d1, double d2, double mainLength, double secondaryLength, List<double[]> main, List<double[]> secondary)
        {
            if (data.Geometry.LowThan60)
                type = TypeReinf.TYPE_1;
            bool mainU = type == TypeReinf.TYPE_1 || type == TypeReinf.TYPE_4;
            bool secondaryU = type == TypeReinf.TYPE_1 || type == TypeReinf.TYPE_3;
            main.Add(mainU ? Hairpin(first, u1, n1, second, u2, n2, d1, mainLength) : OuterL(d1, mainLength));
            secondary.Add(secondaryU ? Hairpin(second, u2, n2, first, u1, n1, d2, secondaryLength) : InnerL(d2, secondaryLength));
        }

        private void BuildTee(TypeReinf type, double d1, double d2, double mainLength, double secondaryLength, List<double[]> main, List<double[]> secondary)
        {
            if (type != TypeReinf.TYPE_3)
            {
                // Along the first wall's far face, across the joint and on by the anchorage length both ways.
                double[] line = Add(cross, Mul(n1, -Offset(first, data.CornerBars.LengthA, d1)));
                double reach = Reach(first, second, mainLength);
                main.Add(Polyline(Add(line, Mul(u1, -reach)), Add(line, Mul(u1, reach))));
            }
            if (type == TypeReinf.TYPE_2)
            {
                // From each face of the second wall round into the first wall's near face, away from the joint.
                double[] near = Add(cross, Mul(n1, Offset(first, data.CornerBars.LengthA, d2)));
                foreach (int side in new int[] { 1, -1 })
                {
                    double[] face = Add(cross, Mul(n2, side * Offset(second, data.CornerBars.LengthB, d2)));
                    double[] corner = Intersect(face, u2, near, u1);
                    double[] along = Mul(u1, side * Math.Sign(Dot(u1, n2)));
                    secondary.Add(Polyline(Add(face, Mul(u2, Reach(second, first, secondaryLength))), corner,
                        Add(corner, Mul(along, Math.Min(secondaryLength, Math.Max(0.0, first.length - endCover))))));
                }
            }
            else
            {
                secondary.Add(Hairpin(second, u2, n2, first, u1, n1, d2, secondaryLength));
            }
        }

        private void BuildCross(double d1, double d2, double mainLength, double secondaryLength, List<double[]> main, List<double[]> secondary)
        {
            foreach (int s1 in new int[] { 1, -1 })
                foreach (int s2 in new int[] { 1, -1 })
                {
                    bool isMain = s1 == s2;
                    double d = isMain ? d1 : d2;
                    double length = isMain ? mainLength : secondaryLength;
                    double[] a = Mul(u1, s1), b = Mul(u2, s2);
                    // The face of each wall towards the other wall's arm.
                    double[] faceA = Add(cross, Mul(Unit(Sub(b, Mul(a, Dot(a, b)))), Offset(first, data.CornerBars.LengthA, d)));
                    double[] faceB = Add(cross, Mul(Unit(Sub(a, Mul(b, Dot(a, b)))), Offset(second, data.CornerBars.LengthB, d)));
                    double[] corner = Intersect(faceA, a, faceB, b);
                    double[] shape = Polyline(Add(faceA, Mul(a, Reach(first, second, length))), corner, Add(faceB, Mul(b, Reach(second, first, length))));
                    (isMain ? main : secondary).Add(shape);
                }
        }

        /// <summary>A U bar in the wall round the joint: along both faces, closed along the other wall's outer face.</summary>
        private double[] Hairpin(DataWall wall, double[] u, double[] n, DataWall other, double[] uOther, double[] nOther, double d, double anchorage)
        {
            double[] inner = Add(cross, Mul(n, Offset(wall, CoverOf(wall), d)));
            double[] outer = Add(cross, Mul(n, -Offset(wall, CoverOf(wall), d)));
            double[] closing = Add(cross, Mul(nOther, -Offset(other, CoverOf(other), d)));
            double reach = Reach(wall, other, anchorage);
            return Polyline(Add(inner, Mul(u, reach)), Intersect(inner, u, closing, uOther), Intersect(outer, u, closing, uOther), Add(outer, Mul(u, reach)));
        }

        /// <summary>An L bar along the outer faces of both walls.</summary>
        private double[] OuterL(double d, double anchorage)
        {
            double[] a = Add(cross, Mul(n1, -Offset(first, data.CornerBars.LengthA, d)));
            double[] b = Add(cross, Mul(n2, -Offset(second, data.CornerBars.LengthB, d)));
            return Polyline(Add(a, Mul(u1, Reach(first, second, anchorage))), Intersect(a, u1, b, u2), Add(b, Mul(u2, Reach(second, first, anchorage))));
        }

        /// <summary>An L bar along the inner faces of both walls.</summary>
        private double[] InnerL(double d, double anchorage)
        {
            double[] a = Add(cross, Mul(n1, Offset(first, data.CornerBars.LengthA, d)));
            double[] b = Add(cross, Mul(n2, Offset(second, data.CornerBars.LengthB, d)));
            return Polyline(Add(a, Mul(u1, Reach(first, second, anchorage))), Intersect(a, u1, b, u2), Add(b, Mul(u2, Reach(second, first, anchorage))));
        }

        private double CoverOf(DataWall wall)
        {
            return wall == first ? data.CornerBars.LengthA : data.CornerBars.LengthB;
        }

        /// <summary>Distance of a bar line from the wall's axis.</summary>
        private static double Offset(DataWall wall, double cover, double d)
        {
            return Math.Max(0.0, wall.thickness / 2.0 - cover - d / 2.0);
        }

        /// <summary>
        /// How far a leg runs along the wall from the axes' crossing: through the joint (to the other
        /// wall's face) and the anchorage length on, but not past the wall's end cover.
        /// </summary>
        private double Reach(DataWall wall, DataWall other, double anchorage)
        {
            double sin = Math.Abs(Dot(wall == first ? u1 : u2, wall == first ? n2 : n1));
            double joint = sin > Tolerance ? other.thickness / 2.0 / sin : other.thickness / 2.0;
            double reach = joint + Math.Max(0.0, anchorage);
            return wall.length > 0.0 ? Math.Min(reach, Math.Max(joint, wall.length - endCover)) : reach;
        }

        /// <summary>Farthest reach of the bars along the wall from the crossing, and half the wall's thickness on.</summary>
        private double Extent(BarPlacementSet placement, double[] u, DataWall wall)
        {
            double reach = 0.0;
            foreach (JointState state in placement.Groups)
                for (int i = 0; i + 2 < state.Position.Points.Length; i += 3)
                    reach = Math.Max(reach, Math.Abs(Dot(Sub(Point(state.Position.Points, i), cross), u)));
            reach += wall.thickness / 2.0;
            return wall.length > 0.0 ? Math.Min(reach, wall.length) : reach;
        }

        private BarDbRecord Record(int index)
        {
            return index >= 0 && index < catalog.Records.Length ? catalog.Records[index] : new BarDbRecord();
        }

        /// <summary>The shape repeated up the walls at the spacing, from the bottom cover (raised by lift) to the top cover.</summary>
        private void AddGroup(BarPlacementSet placement, double[] shape, int index, double spacing, double lift)
        {
            BarDbRecord record = Record(index);
            double start = base0 + record.Diameter / 2.0 + lift;
            double end = top - record.Diameter / 2.0;
            if (end < start)
                return;
            int count = spacing > Tolerance ? (int)Math.Floor((end - start) / spacing + Tolerance) + 1 : 1;
            BarGroupInfo group = new BarGroupInfo();
            group.Position = Path(At(shape, start), index, new double[] { 0.0, 0.0, 1.0 });
            group.Values = new double[] { 0.0, 0.0, 1.0 };
            SpacingGroup run = new SpacingGroup();
            run.Start = start;
            run.Spacing = spacing;
            run.Count = count;
            run.Length = (count - 1) * spacing;
            group.Spacings.Add(run);
            placement.Groups.Add(group);
        }

        /// <summary>One vertical bar inside each bend of the horizontal bars (one per place).</summary>
        private void AddLongitudinalBars(BarPlacementSet placement)
        {
            BarDbRecord record = Record(counters.ThirdCount);
            List<double[]> places = new List<double[]>();
            foreach (JointState state in placement.Groups)
            {
                double[] p = state.Position.Points;
                double dh = state.Position.Diameter;
                for (int i = 3; i + 5 < p.Length; i += 3)
                {
                    double[] a = Unit(Sub(Point(p, i), Point(p, i - 3)));
                    double[] b = Unit(Sub(Point(p, i + 3), Point(p, i)));
                    double[] inside = Unit(Sub(b, a));
                    double half = Math.Acos(Math.Max(-1.0, Math.Min(1.0, -Dot(a, b)))) / 2.0;
                    if (Length(inside) < Tolerance || Math.Sin(half) < Tolerance)
                        continue;
                    double[] place = Add(Point(p, i), Mul(inside, (dh + record.Diameter) / 2.0 / Math.Sin(half)));
                    if (places.Exists(q => Math.Abs(q[0] - place[0]) + Math.Abs(q[1] - place[1]) < Math.Max(record.Diameter, 0.001)))
                        continue;
                    places.Add(place);
                    JointState bar = new JointState();
                    bar.Position = Path(new double[] { place[0], place[1], base0, place[0], place[1], top }, counters.ThirdCount, inside);
                    bar.Values = inside;
                    placement.SingleBars.Add(bar);
                }
            }
        }

        private BarPath Path(double[] points, int index, double[] normal)
        {
            BarDbRecord record = Record(index);
            BarPath path = new BarPath();
            path.Points = points;
            path.SecondaryPoints = (double[])points.Clone();
            path.Normal = normal;
            path.StartHookDirection = new double[3];
            path.EndHookDirection = new double[3];
            path.CatalogIndex = index;
            path.MaterialName = record.Material;
            path.Diameter = record.Diameter;
            path.BendDiameter = record.BendDiameter;
            path.StartHookAngle = record.StartAngle;
            path.EndHookAngle = record.EndAngle;
            double length = 0.0;
            for (int i = 3; i + 2 < points.Length; i += 3)
                length += Length(Sub(Point(points, i), Point(points, i - 3)));
            path.Length = length;
            return path;
        }

        /// <summary>The plan points as a polyline (x, y, z triples) at height 0.</summary>
        private static double[] Polyline(params double[][] points)
        {
            double[] result = new double[points.Length * 3];
            for (int i = 0; i < points.Length; i++)
            {
                result[3 * i] = points[i][0];
                result[3 * i + 1] = points[i][1];
            }
            return result;
        }

        private static double[] At(double[] shape, double z)
        {
            double[] result = (double[])shape.Clone();
            for (int i = 2; i < result.Length; i += 3)
                result[i] = z;
            return result;
        }

        /// <summary>Crossing of the plan lines p + s a and q + t b (p when they are parallel).</summary>
        private static double[] Intersect(double[] p, double[] a, double[] q, double[] b)
        {
            double det = a[0] * b[1] - a[1] * b[0];
            if (Math.Abs(det) < Tolerance)
                return new double[] { p[0], p[1], 0.0 };
            double s = ((q[0] - p[0]) * b[1] - (q[1] - p[1]) * b[0]) / det;
            return new double[] { p[0] + s * a[0], p[1] + s * a[1], 0.0 };
        }

        private static double[] Point(double[] p, int i) { return new double[] { p[i], p[i + 1], p[i + 2] }; }

        private static double[] Add(double[] a, double[] b) { return new double[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] }; }

        private static double[] Sub(double[] a, double[] b) { return new double[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }

        private static double[] Mul(double[] a, double k) { return new double[] { a[0] * k, a[1] * k, a[2] * k }; }

        private static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }

        private static double Length(double[] a) { return Math.Sqrt(Dot(a, a)); }

        private static double[] Unit(double[] a)
        {
            double l = Length(a);
            return l < Tolerance ? new double[3] : Mul(a, 1.0 / l);
        }
    }
}
