/*
 * Turns reinforcing-bar axes into flat x,y,z point arrays with one direction vector per point, for
 * rings, single rods, per-segment networks, two-axis frames and multi-segment cages.
 * ComputeCentreline, reached through SamplePoints, first moves every axis node to the bent bar's
 * offset position and gives it a direction. BuildStraightSection then fills each straight run
 * between two such nodes with evenly spaced points. For two-axis frames, CornerAxisSection picks
 * the node pairs that meet at a corner, and ModifyPointStraightFull spreads that corner's point
 * budget over its flattened edges. The builders then walk the straight nodes of each axis, with
 * segment numbers continuing from axNums and wrapping past the end of strCounts; results go out
 * through ref arrays that are replaced, and the int returns are point counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CurveGeometry
{
    /// <summary>
    /// Builds point grids and per-point direction vectors for reinforcing bars. All point arrays
    /// are flat x,y,z triples, and the array helpers address them by 1-based point index.
    /// </summary>
    class RodGeometry
    {
        /// <summary>
        /// Shared helper instances used by every method; the class keeps no other state, so calls
        /// share data only through their arguments.
        /// </summary>
        static Geometry2.GeometryMath geometry = new Geometry2.GeometryMath();
        static VectorArrays.VectorArrayMath arrays = new VectorArrays.VectorArrayMath();

        //Пространственное построение арматурного стержня в форме кольца
        public int BuildCircle(ref double[] ppoints, ref double[] pvectors, double[] pcenter, double[] pnormal, double pradius, double pthickness, int nPoints, double prt, bool fAnticlockwise)
        {
            // Places nPoints points on a circle of radius pradius - pthickness - prt/2 around
            // pcenter, each with a vector pointing back toward the centre, and returns nPoints.
            // The starting radial direction is the x and y of the normalized pnormal with z
            // dropped, so the ring lies in the plane parallel to xy through pcenter.
            ppoints = new double[3 * nPoints];
            pvectors = new double[3 * nPoints];
            // Example: nPoints = 4 gives steps of π/2, so the points sit 90 degrees apart.
            double dAngleIncrement = 2 * Math.PI / nPoints;

            double D_y;
            double D_z;
            double dSubStraight = 0;
            double[] dNormToCenter = geometry.Normalize(pnormal);
            double[] projVal = new double[3];
            // Flips the sign of every step angle, which reverses the order in which points go
            // round the ring.
            double dDirection = fAnticlockwise ? -1 : 1;

            // The starting components are read once, and each pass rotates these originals by the
            // full angle i times the step instead of rotating the previous result, so rounding
            // error does not build up; with i = 0 the direction is the normalized pnormal's x,y.
            D_y = arrays.GetPointX(dNormToCenter, 1);
            D_z = arrays.GetPointY(dNormToCenter, 1);

            for (int i = 0; i < nPoints; i++)
            {
                // Plain 2D rotation in the xy plane with z forced to 0 through dSubStraight;
                // dNormToCenter is overwritten in place and read by the next two lines.
                arrays.SetPoint(dNormToCenter, 1, Math.Cos(i * dDirection * dAngleIncrement) * D_y - Math.Sin(i * dDirection * dAngleIncrement) * D_z,
                    Math.Sin(i * dDirection * dAngleIncrement) * D_y + Math.Cos(i * dDirection * dAngleIncrement) * D_z,
                    dSubStraight);
                projVal = geometry.Add(pcenter, geometry.Scale(dNormToCenter, pradius - pthickness - prt / 2));
                arrays.CopyPoint(ppoints, i + 1, projVal, 1);
                // The vector is the negated radial direction, so it points from the placed point
                // toward pcenter.
                arrays.CopyPoint(pvectors, i + 1, geometry.Scale(dNormToCenter, -1), 1);
            }
            return nPoints;
        }

        //Пространственное построение арматурного стержня в форме рамки
        public int BuildTubeSurface(ref double[] ppoints, ref double[] pvectors, RodConfig[] ax, ClosureMode type, int[] strCounts, int[] axNums, double prt)
        {
            //Служебные переменные для перебора рамки
            double[] points0 = null;
            // Builds one continuous point list round a two-axis frame: the first corner between
            // ax[0] and ax[1], the inner nodes of ax[1] with their in-between points, the second
            // corner, then the inner nodes of ax[0]. strCounts holds each frame segment's point
            // count, axNums gives the 1-based segment numbers of the two corners, and the return
            // value is the total point count.
            double[] vectors1 = null;
            double[] points1 = null;
            double[] vectors0 = null;
            double[] allPoints = null;
            double[] allVectors = null;
            double[] coord11 = null;
            double[] coord12 = null;
            double[] crd31 = null;
            double[] crd32 = null;
            double[] pt2 = null;
            double[] sectionPoints = null;
            double[] vt2 = null;
            double[] sectionVectors = null;
            int i, s, xEffAB1, xEffAB2, ksB;

            // An interrupted frame gives ax[0] different corner node pairs, which changes the
            // corner selection and the loop bounds below.
            bool fInterruptedFrame = type == ClosureMode.Interrupted;

            CornerAxisSection(ax, axNums, 1, fInterruptedFrame, prt, ref points0, ref vectors0, ref points1, ref vectors1);

            // Flattens the first corner into a grid sized by that corner's own segment count;
            // coord11 and coord12 receive its points and vectors.
            ModifyPointStraightFull(ref coord11, ref coord12, ref crd31, ref crd32, points0, vectors0, points1, vectors1, strCounts[axNums[0] - 1]);

            // The requested count is one less than the corner grid's point count, and the vectors
            // use the same count so the two lists stay aligned.
            allPoints = arrays.ConcatPoints(allPoints, arrays.ClonePoints(coord11, coord11.Length / 3 - 1));
            allVectors = arrays.ConcatPoints(allVectors, arrays.ClonePoints(coord12, coord12.Length / 3 - 1));

            SamplePoints(ref pt2, ref vt2, ax[1], prt);

            // Inner nodes of ax[1] start at node 2 because node 1 belongs to the first corner; the
            // upper bound leaves the last node, or the last two in an interrupted frame, to the
            // second corner.
            for (i = 2; i < ax[1].PointCount - (fInterruptedFrame ? 2 : 1); i++)
            {
                allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(pt2, i));
                allVectors = arrays.ConcatPoints(allVectors, arrays.GetPoint(vt2, i));

                // Segment numbers continue after the first corner: node i uses strCounts[axNums[0]
                // - 2 + i], so node 2 takes 0-based index axNums[0], the entry right after the
                // corner's. Example: axNums[0] = 1 gives indexes 1, 2, ... for nodes 2, 3, ....
                BuildStraightSection(ref sectionPoints, ref sectionVectors, pt2, ax[1], strCounts[axNums[0] - 2 + i], i, prt);

                // A segment of count points adds its start node plus count - 2 interior points;
                // its end node is added as the start of the next segment or corner.
                for (s = 1; s <= strCounts[axNums[0] - 2 + i] - 2; s++)
                {
                    allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(sectionPoints, s));
                    allVectors = arrays.ConcatPoints(allVectors, arrays.GetPoint(sectionVectors, s));
                }
            }

            CornerAxisSection(ax, axNums, 2, fInterruptedFrame, prt, ref points0, ref vectors0, ref points1, ref vectors1);

            ModifyPointStraightFull(ref coord11, ref coord12, ref crd31, ref crd32, points0, vectors0, points1, vectors1, strCounts[axNums[1] - 1]);

            allPoints = arrays.ConcatPoints(allPoints, arrays.ClonePoints(coord11, coord11.Length / 3 - 1));
            allVectors = arrays.ConcatPoints(allVectors, arrays.ClonePoints(coord12, coord12.Length / 3 - 1));

            // In an interrupted frame ax[0] nodes 1 to 4 feed the two corners and the walk resumes
            // at node 4 up to PointCount - 1; otherwise it runs from node 2 to PointCount - 2.
            xEffAB1 = fInterruptedFrame ? 4 : 2;
            xEffAB2 = fInterruptedFrame ? ax[0].PointCount : ax[0].PointCount - 1;
            SamplePoints(ref pt2, ref vt2, ax[0], prt);

            for (i = xEffAB1; i < xEffAB2; i++)
            {
                allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(pt2, i));
                allVectors = arrays.ConcatPoints(allVectors, arrays.GetPoint(vt2, i));

                // Segment numbers continue after the second corner and wrap once past the end of
                // strCounts. Example: axNums[1] = 3 with 6 segments, not interrupted: i = 2 gives
                // 4, and i = 5 gives 7, wrapped to 1.
                ksB = axNums[1] + i - (fInterruptedFrame ? 3 : 1);
                if (ksB > strCounts.Length) ksB -= strCounts.Length;

                BuildStraightSection(ref sectionPoints, ref sectionVectors, pt2, ax[0], strCounts[ksB - 1], i, prt);

                for (s = 1; s <= strCounts[ksB - 1] - 2; s++)
                {
                    allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(sectionPoints, s));
                    allVectors = arrays.ConcatPoints(allVectors, arrays.GetPoint(sectionVectors, s));
                }
            }

            // The accumulated lists are copied into fresh arrays of exactly their size.
            ppoints = new double[allPoints.Length];
            allPoints.CopyTo(ppoints, 0);
            pvectors = new double[allVectors.Length];
            allVectors.CopyTo(pvectors, 0);

            return allPoints.Length / 3;
        }

        //Угловой участок рамки на стыке двух осей
        private void CornerAxisSection(RodConfig[] ax, int[] axNums, int side, bool fInterruptedFrame, double prt, ref double[] points0, ref double[] vectors0, ref double[] points1, ref double[] vectors1)
        {
            // Produces two three-point strips for one corner: points0/vectors0 from a node pair of
            // ax[0] and points1/vectors1 from a node pair of ax[1], each laid out as start node,
            // one interior point, end node. Side 1 is where ax[0] ends (or, when interrupted,
            // starts) and ax[1] starts; side 2 is the opposite corner.
            double[][] pt = new double[2][];
            double[][] vt = new double[2][];
            double[][] cp = new double[2][];
            double[][] cv = new double[2][];
            double[][] cv3 = new double[2][];
            double[][] cv4 = new double[2][];
            int[][] ip = new int[2][];
            int ix;

            for (ix = 0; ix < 2; ix++)
            {
                // Both axes are resampled on every call, so each corner of a frame costs two full
                // centreline passes.
                SamplePoints(ref pt[ix], ref vt[ix], ax[ix], prt);
            }

            switch (side)
            {
                case 1:
                    // Node pairs are 1-based indices into the sampled centrelines; only side
                    // values 1 and 2 set them.
                    ip[0] = fInterruptedFrame ? new int[2] { 1, 2 } : new int[2] { ax[0].PointCount - 1, ax[0].PointCount };
                    ip[1] = new int[2] { 1, 2 };
                    break;
                case 2:
                    ip[0] = fInterruptedFrame ? new int[2] { 3, 4 } : new int[2] { 1, 2 };
                    // On an interrupted frame ax[1] uses its third- and second-to-last nodes here;
                    // otherwise it uses its last two.
                    ip[1] = new int[2] { ax[1].PointCount - (fInterruptedFrame ? 2 : 1), ax[1].PointCount - (fInterruptedFrame ? 1 : 0) };
                    break;
            }

            for (ix = 0; ix < 2; ix++)
            {
                //Берем необходимые параметры точек
                cp[ix] = arrays.GetPointRange(pt[ix], ip[ix][0], ip[ix][1]);
                cv[ix] = arrays.GetPointRange(vt[ix], ip[ix][0], ip[ix][1]);

                // A count of 3 asks BuildStraightSection for exactly one interior point, midway
                // along that axis segment's trimmed run.
                BuildStraightSection(ref cv3[ix], ref cv4[ix], pt[ix], ax[ix], 3, ip[ix][0], prt);
            }

            //Объединяем все в длинные векторы
            MergeSectionPoints(ref points0, cv3[0], cp[0], ref vectors0, cv4[0], cv[0]);
            // With a two-node range and one interior point, each strip holds 3 points, which is 9
            // doubles.
            MergeSectionPoints(ref points1, cv3[1], cp[1], ref vectors1, cv4[1], cv[1]);

            // On side 2 the strips swap places, so points0/vectors0 then hold the ax[1] strip and
            // points1/vectors1 the ax[0] strip; the 9-double buffer matches the three-point
            // strips.
            if (side == 2)
            {
                double[] d = new double[9];
                points0.CopyTo(d, 0);
                points1.CopyTo(points0, 0);
                d.CopyTo(points1, 0);

                vectors0.CopyTo(d, 0);
                vectors1.CopyTo(vectors0, 0);
                d.CopyTo(vectors1, 0);
            }
        }

        /// <summary>
        /// Writes p2's first point, then every value of pt1, then p2's second point into new
        /// arrays, and does the same for the vectors. The outputs are sized pt1 + p2, so a
        /// two-point p2 fills them exactly.
        /// </summary>
        private void MergeSectionPoints(ref double[] p1, double[] pt1, double[] p2, ref double[] v1, double[] vt1, double[] v2)
        {
            p1 = new double[pt1.Length + p2.Length];
            v1 = new double[vt1.Length + v2.Length];

            arrays.CopyPoint(p1, 1, p2, 1);
            for (int i = 0; i < pt1.Length; i++)
            {
                p1[i + 3] = pt1[i];
            }
            // The last slot index is p1.Length / 3 because points are addressed 1-based.
            arrays.CopyPoint(p1, p1.Length / 3, p2, 2);

            //Записываем вектора
            arrays.CopyPoint(v1, 1, v2, 1);
            for (int i = 0; i < vt1.Length; i++)
            {
                v1[i + 3] = vt1[i];
            }
            arrays.CopyPoint(v1, v1.Length / 3, v2, 2);
        }

        //Пространственное построение линейного арматурного стержня
        public int BuildRod(ref double[] ppoints, ref double[] p6PointVectors, RodConfig ax, int[] stractPoints, double prt)
        {
            // Delegates to the full overload with end-point adjustment turned off.
            return BuildRod(ref ppoints, ref p6PointVectors, ax, stractPoints, prt, false);
        }

        public int BuildRod(ref double[] ppoints, ref double[] pvectors, RodConfig ax, int[] spoints, double prt, bool fNN45)
        {
            // Lays one rod out as a single list: for each straight segment i it writes sampled
            // node i and spoints[i-1] - 2 interior points. For an open rod without fNN45 it then
            // appends the last axis node. It returns the number of points written, which equals
            // the allocated size k.
            double[] pt1 = null;
            double[] pt3 = null;
            double[] pt2 = null;
            double[] pt4 = null;

            int i = 0;
            int j, n;
            int k = 0;

            // Each segment adds spoints[i] - 1 points because its end node is the next segment's
            // start. Example: spoints {4, 3} on an open rod gives k = 3 + 2 + 1 = 6.
            for (; i < spoints.Length; i++) k += spoints[i] - 1;
            if (!ax.IsClosed && !fNN45) k++;

            ppoints = new double[3 * k];
            pvectors = new double[3 * k];

            SamplePoints(ref pt1, ref pt2, ax, prt);

            if (fNN45)
            {
                // With fNN45 the end nodes are shifted by the difference between the end and
                // ordinary bend radii, and the closing node is not appended.
                AdjustEndPoints(ref pt1, ref pt2, ax, spoints.Length);
            }

            n = 0;
            i = 1;
            for (; i < spoints.Length + 1; i++)
            {
                n++;
                arrays.CopyPoint(ppoints, n, pt1, i);
                arrays.CopyPoint(pvectors, n, pt2, i);
                // A segment count below 2 makes BuildStraightSection return early, and the inner
                // loop below then runs zero times.
                BuildStraightSection(ref pt3, ref pt4, pt1, ax, spoints[i - 1], i, prt);
                for (j = 1; j <= spoints[i - 1] - 2; j++)
                {
                    n++;
                    arrays.CopyPoint(ppoints, n, pt3, j);
                    arrays.CopyPoint(pvectors, n, pt4, j);
                }
            }
            if (!ax.IsClosed && !fNN45)
            {
                n++;
                // An open axis samples all PointCount nodes, so this is its final node.
                arrays.CopyPoint(ppoints, n, pt1, ax.PointCount);
                arrays.CopyPoint(pvectors, n, pt2, ax.PointCount);
            }
            return n;
        }

        //Смещение концевых точек по радиусу концевого изгиба
        private void AdjustEndPoints(ref double[] ppoints, ref double[] pvectors, RodConfig ax, int count)
        {
            // Moves two sampled nodes, count + 1 and PointCount - count, along their own vectors
            // by (EndBendRadius - BendRadius)(1 - s)/(2s), where s is the sine of half the axis
            // angle at that node. Example: a right angle gives s ≈ 0.7071 and a factor ≈ 0.2071,
            // so a radius difference of 10 shifts the node by about 2.07. The 1-based axis indices
            // count and last - 1 must be at least 1.
            int last = ax.PointCount - count;
            arrays.CopyPoint(ppoints, 1, ppoints, count + 1);
            arrays.CopyPoint(pvectors, 1, pvectors, count + 1);

            double[] forward = geometry.Subtract(arrays.GetPoint(ax.AxisPoints, count + 1), arrays.GetPoint(ax.AxisPoints, count + 2));
            double[] backward = geometry.Subtract(arrays.GetPoint(ax.AxisPoints, count + 1), arrays.GetPoint(ax.AxisPoints, count));
            double halfSin = Math.Sin(geometry.AngleBetween(forward, backward) / 2d);
            // A zero half-angle sine would divide by zero, so the node is left where it is.
            if (halfSin != 0d)
            {
                double[] shift = geometry.Scale(arrays.GetPoint(pvectors, 1), (ax.EndBendRadius - ax.BendRadius) * (1d - halfSin) / (2d * halfSin));
                arrays.CopyPoint(ppoints, 1, geometry.Add(arrays.GetPoint(ppoints, 1), shift), 1);
            }
            // Slot 1 served as scratch, so after this copy slots 1 and count + 1 hold the same
            // shifted point and vector.
            arrays.CopyPoint(ppoints, count + 1, ppoints, 1);
            arrays.CopyPoint(pvectors, count + 1, pvectors, 1);

            forward = geometry.Subtract(arrays.GetPoint(ax.AxisPoints, last), arrays.GetPoint(ax.AxisPoints, last + 1));
            backward = geometry.Subtract(arrays.GetPoint(ax.AxisPoints, last), arrays.GetPoint(ax.AxisPoints, last - 1));
            halfSin = Math.Sin(geometry.AngleBetween(forward, backward) / 2d);
            if (halfSin != 0d)
            {
                double[] shift = geometry.Scale(arrays.GetPoint(pvectors, last), (ax.EndBendRadius - ax.BendRadius) * (1d - halfSin) / (2d * halfSin));
                arrays.CopyPoint(ppoints, last, geometry.Add(arrays.GetPoint(ppoints, last), shift), 1);
            }
        }

        //Промежуточные точки прямого участка между узлами оси
        private void BuildStraightSection(ref double[] ppoints, ref double[] pvectors, double[] nodePoints, RodConfig ax, int count, int index, double prt)
        {
            // Fills ppoints/pvectors with count - 2 evenly spaced points on the axis segment from
            // node index to node index + 1, shifted sideways by half of Diameter + prt along a
            // perpendicular that is also every point's vector. With count below 2 it returns
            // before assigning either output, so the caller's arrays keep their previous contents.
            double[] pBegin = arrays.GetPoint(ax.AxisPoints, index);
            double[] pEnd = arrays.GetPoint(ax.AxisPoints, index + 1);
            double[] direction = geometry.Normalize(geometry.Subtract(pBegin, pEnd));
            double[] normal = geometry.Perpendicular(direction);
            pBegin = geometry.Add(pBegin, geometry.Scale(normal, 0.5 * (ax.Diameter + prt)));
            pEnd = geometry.Add(pEnd, geometry.Scale(normal, 0.5 * (ax.Diameter + prt)));
            if (count < 2)
            {
                return;
            }
            // The two end nodes come from the sampled centreline, so only count - 2 interior
            // points are built. Example: count 5 gives 3 points at 1/4, 2/4 and 3/4 of the trimmed
            // run, with step = length / 4.
            count -= 2;
            ppoints = new double[3 * count];
            pvectors = new double[3 * count];

            // Each end slides along the segment by the along-axis component of its gap to the
            // sampled node (gap length times the cosine of its angle), so the interior points line
            // up with the bent node positions rather than the raw axis corners.
            double[] offset = geometry.Subtract(pBegin, arrays.GetPoint(nodePoints, index));
            double angle;
            if (geometry.Length(offset) > 0d)
            {
                angle = geometry.AngleBetween(direction, offset);
                pBegin = geometry.Add(pBegin, geometry.Scale(direction, geometry.Length(offset) * Math.Cos(angle)));
            }
            // On a closed axis the last segment ends at sampled node 1; that case is detected when
            // index is the last sampled node.
            offset = geometry.Subtract(pEnd, arrays.GetPoint(nodePoints, ax.IsClosed && index * 3 == nodePoints.Length ? 1 : index + 1));
            if (geometry.Length(offset) > 0d)
            {
                angle = geometry.AngleBetween(geometry.Scale(direction, -1d), offset);
                pEnd = geometry.Add(pEnd, geometry.Scale(direction, -geometry.Length(offset) * Math.Cos(angle)));
            }
            // Dividing by count + 1 leaves one step of clearance at each end of the run.
            double step = geometry.Length(geometry.Subtract(pBegin, pEnd)) / (count + 1);
            for (int i = 0; i < count; i++)
            {
                arrays.CopyPoint(ppoints, i + 1, geometry.Add(pBegin, geometry.Scale(direction, (i + 1) * step)), 1);
                arrays.CopyPoint(pvectors, i + 1, normal, 1);
            }
        }

        //Промежуточные точки прямого участка с началом и направлением участка
        private void BuildStraightSectionWithFrame(ref double[] ppoints, ref double[] pvectors, ref double[] pPointUV, ref double[] pVectorUV, double[] nodePoints, RodConfig ax, int count, int index, double prt)
        {
            // Builds the same interior points as BuildStraightSection, and also returns the
            // segment's unit direction and its start axis node offset by half of Diameter + prt
            // along the perpendicular, taken before the along-axis trimming.
            double[] pBegin = arrays.GetPoint(ax.AxisPoints, index);
            double[] pEnd = arrays.GetPoint(ax.AxisPoints, index + 1);
            double[] direction = geometry.Normalize(geometry.Subtract(pBegin, pEnd));
            double[] normal = geometry.Perpendicular(direction);
            pVectorUV = direction;
            pPointUV = geometry.Add(pBegin, geometry.Scale(normal, 0.5 * (ax.Diameter + prt)));
            BuildStraightSection(ref ppoints, ref pvectors, nodePoints, ax, count, index, prt);
        }

        //Для углового участка приращиваем сетку точками по сторонам
        private void ModifyPointStraightFull(ref double[] ppointsAllEdges, ref double[] pvectorsAllEdges, ref double[] pointIncrementEdge, ref double[] vectorsIncrementEdge, double[] preCalculatedCoordPoints, double[] preCalculatedCoordVector, double[] preCalculatedIncrementEdge, double[] preCalculatedIncrementLength, int strCounts)
        {
            // Turns one corner's two three-point strips into a single flattened grid. The four
            // strip ends become corners with z set to 0, the strCounts points left after these
            // four are spread over the edges between them, and the strips' middle points set the
            // direction along which inserted points are laid. pointIncrementEdge and
            // vectorsIncrementEdge return that grid origin and direction.
            double[] cornerPoints = new double[12];
            double[] cornerVectors = new double[12];

            // Corner order is strip A start, strip B start, strip A end, strip B end.
            arrays.SetPoint(cornerPoints, 1, arrays.GetPointX(preCalculatedCoordPoints, 1), arrays.GetPointY(preCalculatedCoordPoints, 1), 0);
            arrays.SetPoint(cornerPoints, 2, arrays.GetPointX(preCalculatedIncrementEdge, 1), arrays.GetPointY(preCalculatedIncrementEdge, 1), 0);
            arrays.SetPoint(cornerPoints, 3, arrays.GetPointX(preCalculatedCoordPoints, 3), arrays.GetPointY(preCalculatedCoordPoints, 3), 0);
            arrays.SetPoint(cornerPoints, 4, arrays.GetPointX(preCalculatedIncrementEdge, 3), arrays.GetPointY(preCalculatedIncrementEdge, 3), 0);

            arrays.CopyPoint(cornerVectors, 1, preCalculatedCoordVector, 1);
            arrays.CopyPoint(cornerVectors, 2, preCalculatedIncrementLength, 1);
            arrays.CopyPoint(cornerVectors, 3, preCalculatedCoordVector, 3);
            arrays.CopyPoint(cornerVectors, 4, preCalculatedIncrementLength, 3);

            // isRightOrder holds when corner 3 lies farther from corner 1 than corner 2 does;
            // otherwise corners 2 and 3 and their vectors swap, which selects the even-split rule
            // below.
            bool isRightOrder = geometry.Length(geometry.Subtract(arrays.GetPoint(cornerPoints, 1), arrays.GetPoint(cornerPoints, 3))) > geometry.Length(geometry.Subtract(arrays.GetPoint(cornerPoints, 1), arrays.GetPoint(cornerPoints, 2)));

            if (!isRightOrder)
            {
                arrays.SwapPoints(cornerPoints, 2, 3);
                arrays.SwapPoints(cornerVectors, 2, 3);
            }

            // Room for at least the four corners; in the swapped case an odd count gains one
            // point, because the remainder is later rounded up to an even split.
            ppointsAllEdges = new double[3 * Math.Max(4, strCounts + (isRightOrder ? 0 : strCounts % 2))];
            pvectorsAllEdges = new double[3 * Math.Max(4, strCounts + (isRightOrder ? 0 : strCounts % 2))];

            double[] dVectorLength = new double[4];

            //Определяем количество точек на сторонах и длины сторон
            int[] dInsertPointCount = new int[4];
            double dWaybedLength;

            double dAngleUpLr1 = 0;
            double dAngleUpLr2 = 0;
            double dAngleDwLr1 = 0;
            double dAngleDwLr2 = 0;
            double _uSDWbW = 0;
            // Lengths of the three edges 1-2, 2-3 and 3-4, plus their total; dVectorLength[3]
            // stays 0.
            for (int i = 0; i < 3; i++)
            {
                dVectorLength[i] = geometry.Length(geometry.Subtract(arrays.GetPoint(cornerPoints, i + 1), arrays.GetPoint(cornerPoints, i + 2)));
                _uSDWbW += dVectorLength[i];
            }

            // The four corners use up four points of the budget, and only the rest is distributed.
            strCounts -= 4;

            if (strCounts > 0)
            {
                // Swapped order: the remainder is rounded up to even and split equally between
                // edges 1-2 and 3-4, leaving edge 2-3 empty. Example: strCounts 11 leaves 7, which
                // becomes 8, four per edge.
                if (!isRightOrder)
                {
                    if (strCounts % 2 > 0)
                        strCounts++;
                    dInsertPointCount[0] = strCounts / 2;
                    dInsertPointCount[2] = strCounts - dInsertPointCount[0];
                }
                else
                {
                    // Unswapped order: an odd remainder puts one point on edge 2-3, and the -2/+2
                    // adjustments that follow cancel the loop's first increment.
                    if (strCounts % 2 > 0)
                    {
                        dInsertPointCount[1] = 1;
                        strCounts--;
                    }

                    dInsertPointCount[1] -= 2;
                    strCounts += 2;

                    // Each pass moves two more points onto edge 2-3 and splits the rest equally
                    // between the outer edges. It stops once the spacing gap between edges 1-2 and
                    // 2-3 no longer exceeds the gap between the alternative spacings, or when
                    // fewer than two points remain.
                    do
                    {
                        dInsertPointCount[1] += 2;
                        strCounts -= 2;
                        dInsertPointCount[0] = strCounts / 2;

                        // Example: edges 100, 300, 100 and strCounts 9 leave 5, and the odd one
                        // goes to the middle. Pass 1 tries 2/1/2 (spacings 33.3 and 150, gap 116.7
                        // against 25) and continues; pass 2 tries 1/3/1 (50 and 75, gap 25 against
                        // 50) and stops, giving 1, 3, 1.
                        dAngleUpLr1 = dVectorLength[0] / (dInsertPointCount[0] + 1);
                        dAngleUpLr2 = dVectorLength[1] / (dInsertPointCount[1] + 1);
                        dAngleDwLr1 = strCounts > 1 ? dVectorLength[0] / dInsertPointCount[0] : 0;
                        dAngleDwLr2 = strCounts > 1 ? dVectorLength[1] / (dInsertPointCount[1] + 3) : _uSDWbW;
                    }
                    while (Math.Abs(dAngleUpLr2 - dAngleUpLr1) > Math.Abs(dAngleDwLr2 - dAngleDwLr1) && strCounts > 1);

                    // Edge 3-4 mirrors edge 1-2.
                    dInsertPointCount[2] = dInsertPointCount[0];
                }
            }

            double[] dUpSidePlateIncrement = new double[3]
            {
                arrays.GetPointX(preCalculatedCoordPoints, 2),
                arrays.GetPointY(preCalculatedCoordPoints, 2),
                0.0
            };
            double[] dDownSidePlateIncrement = new double[3]
            {
                arrays.GetPointX(preCalculatedIncrementEdge, 2),
                arrays.GetPointY(preCalculatedIncrementEdge, 2),
                0.0
            };

            // The direction between the two strips' middle points, flattened to z = 0, is the line
            // along which every inserted point is placed.
            double[] dLengthPlateIncrement = geometry.Normalize(geometry.Subtract(dUpSidePlateIncrement, dDownSidePlateIncrement));

            vectorsIncrementEdge = arrays.GetPoint(dLengthPlateIncrement, 1);
            // Corner 1, projected using the first strip's middle point and that direction, is
            // returned as the grid origin.
            pointIncrementEdge = geometry.ProjectOntoPlane(arrays.GetPoint(cornerPoints, 1), dUpSidePlateIncrement, dLengthPlateIncrement);

            //Кол-во установленных точек на момент расчета
            int dcountPointCoord = 1;
            // Writes each corner followed by its edge's inserted points; edge 4 has no length or
            // count, so the last pass writes only corner 4. Inserted points advance from the
            // corner's projection by edge length / (count + 1) along the strip direction, and all
            // take the first strip's middle vector.
            for (int i = 0; i < 4; i++)
            {
                arrays.CopyPoint(ppointsAllEdges, dcountPointCoord, cornerPoints, i + 1);
                arrays.CopyPoint(pvectorsAllEdges, dcountPointCoord++, cornerVectors, i + 1);

                double[] _pEJvqMK = geometry.ProjectOntoPlane(arrays.GetPoint(cornerPoints, i + 1), dUpSidePlateIncrement, dLengthPlateIncrement);

                dWaybedLength = dVectorLength[i] / (dInsertPointCount[i] + 1);
                if (dInsertPointCount[i] > 0)
                {
                    for (int j = 0; j < dInsertPointCount[i]; j++)
                    {
                        arrays.CopyPoint(ppointsAllEdges, dcountPointCoord, geometry.Add(_pEJvqMK, geometry.Scale(dLengthPlateIncrement, (j + 1) * dWaybedLength)), 1);
                        arrays.CopyPoint(pvectorsAllEdges, dcountPointCoord++, preCalculatedCoordVector, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same corner-order test on three flattened points: strip A start, strip B start,
        /// strip A end. In the swapped case it rounds strCounts up to even and returns strCounts /
        /// 2 - 1 in curPointsUVs (7 becomes 8 and gives {3}); otherwise curPointsUVs is left
        /// unchanged. It then builds the grid with ModifyPointStraightFull.
        /// </summary>
        private void ModifyPointCircleProcess(ref double[] ppoints, ref double[] pvectors, ref double[] ppointsUVs, ref double[] pvectorsUVs, double[] pt1, double[] vp1, double[] pt2, double[] vp2, int strCounts, ref int[] curPointsUVs)
        {
            double[] vTurnCircle = new double[9];

            arrays.SetPoint(vTurnCircle, 1,
                arrays.GetPointX(pt1, 1),
                arrays.GetPointY(pt1, 1),
                0);

            arrays.SetPoint(vTurnCircle, 2,
                arrays.GetPointX(pt2, 1),
                arrays.GetPointY(pt2, 1),
                0);

            arrays.SetPoint(vTurnCircle, 3,
                arrays.GetPointX(pt1, 3),
                arrays.GetPointY(pt1, 3),
                0);

            bool isRightOrder = geometry.Length(geometry.Subtract(arrays.GetPoint(vTurnCircle, 1), arrays.GetPoint(vTurnCircle, 3))) > geometry.Length(geometry.Subtract(arrays.GetPoint(vTurnCircle, 1), arrays.GetPoint(vTurnCircle, 2)));
            if (!isRightOrder)
            {
                if (strCounts % 2 > 0) strCounts++;
                curPointsUVs = new int[1] { strCounts / 2 - 1 };
            }

            ModifyPointStraightFull(ref ppoints, ref pvectors, ref ppointsUVs, ref pvectorsUVs, pt1, vp1, pt2, vp2, strCounts);
        }

        /// <summary>
        /// Centreline sampling without heuristics, so open ends take the end-offset rule in
        /// ComputeCentreline.
        /// </summary>
        public double[] SamplePoints(ref double[] pcoordInfo, ref double[] pvectorInfo, RodConfig pAxisPoints, double bphOffset)
        {
            return ComputeCentreline(ref pcoordInfo, ref pvectorInfo, pAxisPoints, bphOffset, false);
        }

        //Блок определяет точки узла изгиба каждого угла оси
        public double[] ComputeCentreline(ref double[] pcoordInfo, ref double[] pvectorInfo, RodConfig pAxisPoints, double bphOffset, bool useEuristics)
        {
            // Moves each axis node to the bent bar's offset position and records an offset
            // direction for it, writing fresh arrays and returning the point array. A closed axis
            // samples PointCount - 1 nodes and reads node PointCount only as the forward neighbour
            // of the last one; an open axis samples all of them.
            int dpoints = pAxisPoints.IsClosed ? pAxisPoints.PointCount - 1 : pAxisPoints.PointCount;

            // kB and kL persist across iterations; each pass recomputes whichever neighbours
            // exist, and the end cases below replace the missing one.
            double[] kB = new double[3];
            double[] kL = new double[3];

            pcoordInfo = new double[3 * dpoints];
            pvectorInfo = new double[3 * dpoints];

            double t1;
            double t2;
            double t3;
            bool isEnd = false;
            bool noHook = false;

            for (int t = 1; t <= dpoints; t++)
            {
                noHook = false;
                isEnd = false;
                double[] pCenter;
                pCenter = arrays.GetPoint(pAxisPoints.AxisPoints, t);

                //Ось назад - вектор от текущей точки к предыдущей
                if (t > 1)
                    kB = geometry.Normalize(geometry.Subtract(pCenter, arrays.GetPoint(pAxisPoints.AxisPoints, t - 1)));

                //Ось вперед - к следующей точке
                if (t < dpoints || (t == dpoints && pAxisPoints.IsClosed))
                    kL = geometry.Normalize(geometry.Subtract(pCenter, arrays.GetPoint(pAxisPoints.AxisPoints, t + 1)));

                //Для первой точки дополнительно проверяем крайние условия
                if (t == 1)
                {
                    // The first node counts as an end even on a closed axis, so there it takes
                    // EndBendRadius in the bend formula.
                    isEnd = true;
                    //для закольцованной оси, сзади ставится последняя точка
                    if (pAxisPoints.IsClosed)
                    {
                        kB = geometry.Normalize(geometry.Subtract(pCenter, arrays.GetPoint(pAxisPoints.AxisPoints, dpoints)));
                    }
                    else
                    {
                        // An open start has no previous node, so a perpendicular to the forward
                        // direction stands in for it.
                        kB = geometry.Perpendicular(kL);
                        if (pAxisPoints.StartHook == 0)
                            noHook = true;
                    }
                }

                if (t == dpoints && !pAxisPoints.IsClosed)
                {
                    isEnd = true;
                    // At an open end the missing forward direction is the negated perpendicular of
                    // the backward one.
                    kL = geometry.Scale(geometry.Perpendicular(kB), -1);
                    if (pAxisPoints.EndHook == 0)
                        noHook = true;
                }

                // The bend rule applies to interior nodes, to every node of a closed axis, and to
                // open ends when heuristics are on.
                if (pAxisPoints.IsClosed || !isEnd || useEuristics)
                {
                    double D4 = isEnd ? pAxisPoints.EndBendRadius : pAxisPoints.BendRadius;
                    var proc = geometry.Normalize(geometry.Add(kB, kL));
                    // t2 is the distance along the bisector, (Diameter + R(1 - s)) / (2s), with s
                    // the sine of half the angle between the neighbours. Example: a right angle
                    // with Diameter 10, R 20 and bphOffset 0 gives s ≈ 0.7071 and t2 ≈ (10 + 5.86)
                    // / 1.414 ≈ 11.21.
                    t1 = Math.Sin(geometry.AngleBetween(kB, kL) / 2d);
                    // Near-straight or folded-back corners (s below 0.001) would divide by nearly
                    // zero, so the offset falls back to half the diameter; a zero-length bisector
                    // is replaced by the negated backward direction.
                    if (Math.Abs(t1) < 0.001)
                    {
                        if (geometry.Length(proc) == 0)
                            proc = geometry.Scale(kB, -1);
                        t2 = pAxisPoints.Diameter / 2d;
                    }
                    else
                        t2 = (pAxisPoints.Diameter + D4 * (1d - t1)) / (2d * t1);
                    //Эвристика для толщины изгиба
                    t2 += bphOffset / 2d / (D4 == 0 ? t1 : 1);

                    // t2 has gained bphOffset / 2, divided by s when the radius is 0; the node
                    // then moves by t2 along the bisector, which is also its stored vector.
                    arrays.CopyPoint(pvectorInfo, t, proc, 1);
                    arrays.CopyPoint(pcoordInfo, t, geometry.Add(pCenter, geometry.Scale(proc, t2)), 1);
                }
                else
                {
                    // Open end without heuristics: the node moves half of Diameter + bphOffset
                    // along the end's perpendicular, and along the neighbour direction by the same
                    // amount plus half of EndBendRadius when a hook is set. The stored vector is
                    // that perpendicular.
                    t2 = 0.5 * (pAxisPoints.Diameter + bphOffset);
                    t3 = 0.5 * (noHook ? pAxisPoints.Diameter + bphOffset : pAxisPoints.Diameter + bphOffset + pAxisPoints.EndBendRadius);
                    var tempTurn = geometry.Add(geometry.Scale(t == 1 ? kB : kL, t2),
                        geometry.Scale(t == 1 ? kL : kB, t3));

                    arrays.CopyPoint(pvectorInfo, t, t == 1 ? kB : kL, 1);
                    arrays.CopyPoint(pcoordInfo, t, geometry.Add(pCenter, tempTurn), 1);
                }
            }

            return pcoordInfo;
        }

        public int BuildNetwork(ref double[][] ppoints, ref double[][] pvectors, ref double[][] pPointsUVs, ref double[][] pVectorsUVs, RodConfig ax, int[] stractPoints, double prt)
        {
            // Per-segment variant with end adjustment turned off.
            return BuildNetworkSegments(ref ppoints, ref pvectors, ref pPointsUVs, ref pVectorsUVs, ax, stractPoints, prt, false);
        }

        public int BuildNetworkSegments(ref double[][] ppoints, ref double[][] pvectors, ref double[][] pPointsUVs, ref double[][] pVectorsUVs, RodConfig ax, int[] stractPoints, double prt, bool fNN45)
        {
            // Returns one array per straight segment: segment i holds sampled node i + 1,
            // stractPoints[i] - 2 interior points and node i + 2, or node 1 for the last segment
            // of a closed axis. Each segment therefore has exactly stractPoints[i] points, so each
            // entry must be at least 2. Frame origins and directions go into pPointsUVs and
            // pVectorsUVs, and the return value is the sum of all entries.
            double[] pt1 = null;
            double[] npoints = null;
            double[] pt2 = null;
            double[] npvectors = null;
            int i, l, j;
            int k = 0;

            ppoints = new double[stractPoints.Length][];
            pvectors = new double[stractPoints.Length][];
            pPointsUVs = new double[stractPoints.Length][];
            pVectorsUVs = new double[stractPoints.Length][];

            SamplePoints(ref pt1, ref pt2, ax, prt);

            if (fNN45)
            {
                AdjustEndPoints(ref pt1, ref pt2, ax, stractPoints.Length);
            }

            for (i = 0; i < ppoints.Length; i++)
            {
                j = 0;
                k += stractPoints[i];
                ppoints[i] = new double[3 * stractPoints[i]];
                pvectors[i] = new double[3 * stractPoints[i]];

                j++;
                arrays.CopyPoint(ppoints[i], j, pt1, i + 1);
                arrays.CopyPoint(pvectors[i], j, pt2, i + 1);

                BuildStraightSectionWithFrame(ref npoints, ref npvectors, ref pPointsUVs[i], ref pVectorsUVs[i], pt1, ax, stractPoints[i], i + 1, prt);

                for (l = 1; l < stractPoints[i] - 1; l++)
                {
                    j++;
                    arrays.CopyPoint(ppoints[i], j, npoints, l);
                    arrays.CopyPoint(pvectors[i], j, npvectors, l);
                }
                j++;
                // Consecutive segments share their boundary node, so it appears in both arrays.
                arrays.CopyPoint(ppoints[i], j, pt1,
                    i == ppoints.Length - 1 && ax.IsClosed ? 1 : i + 2);

                arrays.CopyPoint(pvectors[i], j, pt2,
                    i == ppoints.Length - 1 && ax.IsClosed ? 1 : i + 2);
            }

            return k;
        }

        //Пространственное построение арматурного стержня в форме армирующего каркаса
        public int BuildMultiNetwork(ref double[][] ppoints, ref double[][] pvectors, ref double[][] pPointsUVs, ref double[][] pVectorsUVs, ref int[][] pStretchPointsUVs, RodConfig[] ax, ClosureMode type, int[] strCounts, int[] axNums, double prt)
        {
            // Walks a two-axis frame in the same order as BuildTubeSurface, but each segment keeps
            // its own array at index segment number - 1. Corners come from
            // ModifyPointCircleProcess, which also fills pStretchPointsUVs for a swapped corner;
            // straight segments hold start node, interior points and end node as in
            // BuildNetworkSegments. pStretchPointsUVs stays null for straight segments, and the
            // return value totals the points of all segments built.
            double[] pt1 = null;
            double[] pt3 = null;
            double[] vp1 = null;
            double[] vp3 = null;
            double[] pt2 = null;
            double[] vp2 = null;
            double[] vt2 = null;
            double[] vp4 = null;
            int j, i, j1, j2, j3, n;

            int pointUsed = 0;

            bool isInterrupted = type == ClosureMode.Interrupted;

            ppoints = new double[strCounts.Length][];
            pvectors = new double[strCounts.Length][];
            pPointsUVs = new double[strCounts.Length][];
            pVectorsUVs = new double[strCounts.Length][];
            pStretchPointsUVs = new int[strCounts.Length][];

            CornerAxisSection(ax, axNums, 1, isInterrupted, prt, ref pt1, ref vp1, ref pt3, ref vp3);

            // The corner goes to index axNums[0] - 1 and uses that corner segment's own count.
            ModifyPointCircleProcess(ref ppoints[axNums[0] - 1], ref pvectors[axNums[0] - 1], ref pPointsUVs[axNums[0] - 1], ref pVectorsUVs[axNums[0] - 1], pt1, vp1, pt3, vp3, strCounts[axNums[0] - 1], ref pStretchPointsUVs[axNums[0] - 1]);

            pointUsed += ppoints[axNums[0] - 1].Length / 3;

            SamplePoints(ref pt2, ref vt2, ax[1], prt);

            for (i = 2; i < ax[1].PointCount - (isInterrupted ? 2 : 1); i++)
            {
                // Segment number for ax[1] node i is axNums[0] + i - 1, so node 2 directly follows
                // the first corner.
                n = axNums[0] + i - 1;
                j = 0;

                BuildStraightSectionWithFrame(ref vp2, ref vp4, ref pPointsUVs[n - 1], ref pVectorsUVs[n - 1], pt2, ax[1], strCounts[n - 1], i, prt);

                //Размещаем стержни
                ppoints[n - 1] = new double[3 * strCounts[n - 1]];
                pvectors[n - 1] = new double[3 * strCounts[n - 1]];
                pointUsed += strCounts[n - 1];

                j++;
                arrays.CopyPoint(ppoints[n - 1], j, pt2, i);
                arrays.CopyPoint(pvectors[n - 1], j, vt2, i);

                int j4;
                for (j4 = 1; j4 < strCounts[n - 1] - 1; j4++)
                {
                    j++;
                    arrays.CopyPoint(ppoints[n - 1], j, vp2, j4);
                    arrays.CopyPoint(pvectors[n - 1], j, vp4, j4);
                }

                j++;
                arrays.CopyPoint(ppoints[n - 1], j, pt2, i + 1);
                arrays.CopyPoint(pvectors[n - 1], j, vt2, i + 1);
            }

            CornerAxisSection(ax, axNums, 2, isInterrupted, prt, ref pt1, ref vp1, ref pt3, ref vp3);

            ModifyPointCircleProcess(ref ppoints[axNums[1] - 1], ref pvectors[axNums[1] - 1], ref pPointsUVs[axNums[1] - 1], ref pVectorsUVs[axNums[1] - 1], pt1, vp1, pt3, vp3, strCounts[axNums[1] - 1], ref pStretchPointsUVs[axNums[1] - 1]);

            pointUsed += ppoints[axNums[1] - 1].Length / 3;

            j1 = isInterrupted ? 4 : 2;
            j2 = isInterrupted ? ax[0].PointCount : ax[0].PointCount - 1;
            SamplePoints(ref pt2, ref vt2, ax[0], prt);
            for (i = j1; i < j2; i++)
            {
                // ax[0] segments follow the second corner, numbered from axNums[1] + 1 and wrapped
                // once past strCounts.Length; for example, axNums[1] = 5 with 5 segments sends the
                // first one to segment 1.
                j3 = axNums[1] + i - j1 + 1;
                j3 = j3 > strCounts.Length ? j3 - strCounts.Length : j3;
                j = 0;

                BuildStraightSectionWithFrame(ref vp2, ref vp4, ref pPointsUVs[j3 - 1], ref pVectorsUVs[j3 - 1], pt2, ax[0], strCounts[j3 - 1], i, prt);

                //Размещаем стержни
                ppoints[j3 - 1] = new double[3 * strCounts[j3 - 1]];
                pvectors[j3 - 1] = new double[3 * strCounts[j3 - 1]];
                pointUsed += strCounts[j3 - 1];

                j++;
                arrays.CopyPoint(ppoints[j3 - 1], j, pt2, i);
                arrays.CopyPoint(pvectors[j3 - 1], j, vt2, i);

                int j5;
                for (j5 = 1; j5 < strCounts[j3 - 1] - 1; j5++)
                {
                    j++;
                    arrays.CopyPoint(ppoints[j3 - 1], j, vp2, j5);
                    arrays.CopyPoint(pvectors[j3 - 1], j, vp4, j5);
                }

                j++;
                // The walk's final segment ends on sampled node 1 when i is the last sampled node,
                // which closes the frame.
                arrays.CopyPoint(ppoints[j3 - 1], j, pt2, i == pt2.Length / 3 ? 1 : i + 1);
                arrays.CopyPoint(pvectors[j3 - 1], j, vt2, i == vt2.Length / 3 ? 1 : i + 1);
            }
            return pointUsed;
        }

        //Распределение точек по отрезкам контура, спроецированного на плоскость
        public void SampleNodes(ref double[][] ppoints, ref double[][] pvectors, double[] pt, double[] ax, int[] strCounts, double[] tPoints, int[] etPoints)
        {
            // Spreads points over consecutive pairs of tPoints after projecting each pair with pt
            // and ax. For every segment i with a positive count, each pair j1 (0-based) not listed
            // in etPoints gets strCounts[i] points, all appended to ppoints[i], and every point's
            // vector is the same perpendicular of ax. Entries with zero or negative counts stay
            // null.
            double[] p1, p2, step, vp1;
            bool isSkip;
            int j;

            int n = tPoints.Length / 3;

            ppoints = new double[strCounts.Length][];
            pvectors = new double[strCounts.Length][];

            vp1 = geometry.Perpendicular(ax);

            for (int i = 0; i < strCounts.Length; i++)
            {
                if (strCounts[i] > 0)
                {
                    for (int j1 = 0; j1 < n - 1; j1++)
                    {
                        isSkip = false;
                        if (etPoints != null)
                        {
                            for (j = 0; j < etPoints.Length && !isSkip; j++)
                            {
                                // etPoints lists 0-based pair indices to skip; a null etPoints
                                // skips none.
                                if (j1 == etPoints[j])
                                    isSkip = true;
                            }
                        }
                        if (!isSkip)
                        {
                            p1 = geometry.ProjectOntoPlane(arrays.GetPoint(tPoints, j1 + 1), pt, ax);
                            p2 = geometry.ProjectOntoPlane(arrays.GetPoint(tPoints, j1 + 2), pt, ax);
                            step = geometry.Subtract(p1, p2);
                            // Splitting into strCounts[i] + 1 steps and starting one step in keeps
                            // both pair ends out. Example: a count of 3 places points at one, two
                            // and three quarters of Subtract(p1, p2) from p1.
                            step = geometry.Scale(step, 1d / (strCounts[i] + 1));
                            for (j = 0; j < strCounts[i]; j++)
                            {
                                p1 = geometry.Add(p1, step);
                                ppoints[i] = arrays.ConcatPoints(ppoints[i], p1);
                                pvectors[i] = arrays.ConcatPoints(pvectors[i], vp1);
                            }
                        }
                    }
                }
            }
        }
    }
}
