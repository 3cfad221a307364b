/*
 * Computes bar positions, each with one direction vector, stored as flat x,y,z triples addressed
 * by 1-based point index and returned through ref parameters. ComputeOffsetsWithMode turns layout
 * positions into offset corners with directions, and DivideEdge spreads interior bars evenly along
 * one edge. BuildMesh and BuildSegmentGroupsCore chain both over one layout, either as a single
 * list or as one array per segment. BuildJunctionMesh and BuildPanelSegments join two layouts:
 * BuildEndContours makes a three-point contour on each side of a junction, and
 * DistributeQuadrilateral places bars between the two contours. GenerateCircularProfile places
 * bars on a circle.
 */
using System;
using App.Levels;
using VectorGeometry;
using RebarLayouts;
using VectorArrays;

namespace CurvedPanels
{
    internal class ArcPolygonBuilder
    {
        /// <summary>
        /// Both helpers are static and shared by every instance; the class holds no other state, so
        /// each method works only from its arguments and ref outputs.
        /// </summary>
        private static VectorMath geometry = new VectorMath();
        private static VectorArrayMath vectors = new VectorArrayMath();

        /// <summary>
        /// Places count bars evenly around a circle about center and returns count. The first bar
        /// lies along the X/Y direction of axis, and each later bar is that direction rotated by a
        /// further 2π/count, counter-clockwise unless reverse is set.
        /// </summary>
        public int GenerateCircularProfile(ref double[] POSITIONS, ref double[] POSITIONS_D, double[] center, double[] axis, double radius,
                                           double cover, int count, double barDiameter, bool reverse)
        {
            POSITIONS = new double[3 * count];
            POSITIONS_D = new double[3 * count];

            // With count 0 the step is infinite, the loop never runs and both arrays come back
            // empty.
            double step = 2 * Math.PI / count;
            double x, y;
            double z = 0;

            // Points.
            double[] direction = geometry.Normalize(axis);
            double[] point = new double[3];
            double sign = reverse ? -1 : 1;
            // The axis components are read once, so each pass rotates the original axis by n steps
            // rather than compounding rotations into direction, which is overwritten in place.
            x = vectors.GetPointX(direction, 1);
            y = vectors.GetPointY(direction, 1);
            for (int n = 0; n < count; n++)
            {
                // This is a standard 2D rotation by n*step, negated when reverse is set; Z is
                // forced to 0, so every bar keeps the Z of center.
                vectors.SetPoint(direction, 1, Math.Cos(n * sign * step) * x - Math.Sin(n * sign * step) * y, Math.Sin(n * sign * step) * x + Math.Cos(n * sign * step) * y, z);
                // Bars sit at radius - cover - barDiameter/2 from center; e.g. radius 0.5, cover
                // 0.05 and barDiameter 0.02 give 0.44, and with count 4 the bars lie at 0°, 90°,
                // 180° and 270° from the axis.
                point = geometry.Add(center, geometry.Scale(direction, radius - cover - barDiameter / 2));
                vectors.CopyPoint(POSITIONS, n + 1, point, 1);
                // The stored direction is the radial direction negated, so it points from the bar
                // toward center.
                vectors.CopyPoint(POSITIONS_D, n + 1, geometry.Scale(direction, -1), 1);
            }

            // Result.
            return count;
        }

        /// <summary>
        /// Builds one flat list of positions and directions around two layouts joined at two
        /// junction segments, and returns the number of points. Stage 1 fills junction junctions[0]
        /// from the end contours and then walks layouts[1] edge by edge; stage 2 does the same for
        /// junctions[1] and layouts[0]. barCounts is indexed by 1-based segment number.
        /// </summary>
        public int BuildJunctionMesh(ref double[] POSITIONS, ref double[] POSITIONS_D, RebarLayoutData[] layouts, Level2 level, int[] barCounts, int[] junctions, double diameter)
        {
            double[] CORNERS = null;
            double[] B_CORNERS = null;
            double[] FACES = null;
            double[] B_FACES = null;
            double[] positions = null;
            double[] directions = null;
            double[] endPoints = null;
            double[] endDirections = null;
            double[] origin = null;
            double[] direction = null;
            double[] offsets = null;
            double[] inner = null;
            double[] offsetDirections = null;
            double[] innerDirections = null;
            int j, k, first, last, n;

            // Level2.Medium shifts which corners the contours use and where the edge loops start
            // and stop; every other level takes the non-Medium ranges.
            bool medium = level == Level2.Medium;

            // CORNERS/FACES and B_CORNERS/B_FACES each come back as three points: two offset
            // corners with a bar between them.
            BuildEndContours(layouts, junctions, 1, medium, diameter, ref CORNERS, ref FACES, ref B_CORNERS, ref B_FACES);
            DistributeQuadrilateral(ref endPoints, ref endDirections, ref origin, ref direction, CORNERS, FACES, B_CORNERS, B_FACES,
                                    barCounts[junctions[0] - 1]);
            // DistributeQuadrilateral always ends its array with corner 4, which here is offset
            // corner 2 of layouts[1]; the loop below appends that corner again, so one point fewer
            // is passed to ClonePoints.
            positions = vectors.ConcatPoints(positions, vectors.ClonePoints(endPoints, endPoints.Length / 3 - 1));
            directions = vectors.ConcatPoints(directions, vectors.ClonePoints(endDirections, endDirections.Length / 3 - 1));

            ComputeOffsets(ref offsets, ref offsetDirections, layouts[1], diameter);
            // Covers the edges of layouts[1] from corner 2 up to the edge entering the corner
            // where the stage 2 contour starts; each pass appends the edge's start corner and then
            // its interior bars.
            for (j = 2; j < layouts[1].Count - (medium ? 2 : 1); j++)
            {
                positions = vectors.ConcatPoints(positions, vectors.GetPoint(offsets, j));
                directions = vectors.ConcatPoints(directions, vectors.GetPoint(offsetDirections, j));

                // Edge j of layouts[1] is segment junctions[0] + j - 1, so its count sits at
                // barCounts index junctions[0] - 2 + j; with junctions[0] = 3 and j = 2 that is
                // barCounts[3], the count of segment 4.
                DivideEdge(ref inner, ref innerDirections, offsets, layouts[1], barCounts[junctions[0] - 2 + j], j, diameter);
                // Only the barCounts - 2 interior bars are taken here, since the end corners come
                // from the offset list; with fewer than 3 bars nothing is added.
                for (k = 1; k <= barCounts[junctions[0] - 2 + j] - 2; k++)
                {
                    positions = vectors.ConcatPoints(positions, vectors.GetPoint(inner, k));
                    directions = vectors.ConcatPoints(directions, vectors.GetPoint(innerDirections, k));
                }
            }

            // Now the second shape.
            BuildEndContours(layouts, junctions, 2, medium, diameter, ref CORNERS, ref FACES, ref B_CORNERS, ref B_FACES);
            // BuildEndContours swaps the stage 2 contours, so here the first contour comes from
            // layouts[1] and the second from layouts[0].
            DistributeQuadrilateral(ref endPoints, ref endDirections, ref origin, ref direction, CORNERS, FACES, B_CORNERS, B_FACES,
                                    barCounts[junctions[1] - 1]);
            // As in stage 1, the final corner duplicates the first offset corner that the
            // layouts[0] loop appends, so it is left out.
            positions = vectors.ConcatPoints(positions, vectors.ClonePoints(endPoints, endPoints.Length / 3 - 1));
            directions = vectors.ConcatPoints(directions, vectors.ClonePoints(endDirections, endDirections.Length / 3 - 1));

            // Covers layouts[0] from the corner after the stage 2 contour: from corner 2 up to
            // Count - 2, or for Medium from corner 4 up to Count - 1.
            first = medium ? 4 : 2;
            last = medium ? layouts[0].Count : layouts[0].Count - 1;
            ComputeOffsets(ref offsets, ref offsetDirections, layouts[0], diameter);
            for (j = first; j < last; j++)
            {
                positions = vectors.ConcatPoints(positions, vectors.GetPoint(offsets, j));
                directions = vectors.ConcatPoints(directions, vectors.GetPoint(offsetDirections, j));

                // Maps edge j to its segment number, which is junctions[1] + 1 for the first edge
                // in both modes; e.g. junctions[1] = 5, non-Medium, j = 3 gives 7, and with 6
                // segments the next line wraps that to 1.
                n = junctions[1] + j - (medium ? 3 : 1);
                if (n > barCounts.Length)
                    n -= barCounts.Length;
                DivideEdge(ref inner, ref innerDirections, offsets, layouts[0], barCounts[n - 1], j, diameter);
                for (k = 1; k <= barCounts[n - 1] - 2; k++)
                {
                    positions = vectors.ConcatPoints(positions, vectors.GetPoint(inner, k));
                    directions = vectors.ConcatPoints(directions, vectors.GetPoint(innerDirections, k));
                }
            }

            // Result.
            POSITIONS = new double[positions.Length];
            // The accumulated arrays are copied into new arrays for the caller; the return value
            // counts points, at three doubles per point.
            positions.CopyTo(POSITIONS, 0);
            POSITIONS_D = new double[directions.Length];
            directions.CopyTo(POSITIONS_D, 0);
            return (positions.Length / 3);
        }

        /// <summary>
        /// Builds the two three-point contours that meet at one junction. For each layout it takes
        /// a pair of adjacent offset corners and the single bar DivideEdge places halfway along the
        /// adjusted edge between them, then merges them in the order corner, middle bar, corner.
        /// </summary>
        private void BuildEndContours(RebarLayoutData[] layouts, int[] junctions, int stage, bool medium, double diameter, ref double[] CORNERS,
                                      ref double[] FACES, ref double[] B_CORNERS, ref double[] B_FACES)
        {
            double[][] offsets = new double[2][];
            double[][] offsetDirections = new double[2][];
            double[][] rangePoints = new double[2][];
            double[][] rangeDirections = new double[2][];
            double[][] edgePoints = new double[2][];
            double[][] edgeDirections = new double[2][];

            int[][] ranges = new int[2][];
            int j;
            for (j = 0; j < 2; j++)
                ComputeOffsets(ref offsets[j], ref offsetDirections[j], layouts[j], diameter);

            // Stage 1 pairs the end of layouts[0] (its corners 1 and 2 for Medium) with the start
            // of layouts[1]. Stage 2 pairs the start of layouts[0] (corners 3 and 4 for Medium)
            // with the end of layouts[1], one corner earlier for Medium. E.g. non-Medium with
            // layouts[0].Count = 6 gives ranges {5, 6} and {1, 2} in stage 1.
            switch (stage)
            {
                case 1:
                    ranges[0] = (!medium) ? (new int[] {layouts[0].Count - 1, layouts[0].Count}) : (new int[] {1, 2});
                    ranges[1] = (new int[] {1, 2});
                    break;
                case 2:
                    ranges[0] = (!medium) ? (new int[] {1, 2}) : (new int[] {3, 4});
                    ranges[1] = (new int[] {layouts[1].Count - ((medium) ? 2 : 1), layouts[1].Count - ((medium) ? 1 : 0)});
                    break;
            }

            for (j = 0; j < 2; j++)
            {
                // GetPointRange pulls the two corner points and directions named by the range;
                // MergeContour reads only these two as the ends of the contour.
                rangePoints[j] = vectors.GetPointRange(offsets[j], ranges[j][0], ranges[j][1]);
                rangeDirections[j] = vectors.GetPointRange(offsetDirections[j], ranges[j][0], ranges[j][1]);
                // Asking for 3 bars leaves one interior bar, so edgePoints holds a single point
                // halfway along the adjusted edge, with the edge normal as its direction.
                DivideEdge(ref edgePoints[j], ref edgeDirections[j], offsets[j], layouts[j], 3, ranges[j][0], diameter);
            }

            // Each merged contour is corner, middle bar, corner, nine doubles in all, which the
            // nine-element swap buffer below relies on.
            MergeContour(ref CORNERS, edgePoints[0], rangePoints[0], ref FACES, edgeDirections[0], rangeDirections[0]);
            MergeContour(ref B_CORNERS, edgePoints[1], rangePoints[1], ref B_FACES, edgeDirections[1], rangeDirections[1]);

            // In stage 2 the contours are swapped so that the layouts[1] contour comes first;
            // DistributeQuadrilateral takes the interior bar direction and the start of its
            // projection line from the first contour, so the order matters.
            if (stage == 2)
            {
                double[] buffer = new double[9];

                CORNERS.CopyTo(buffer, 0);
                B_CORNERS.CopyTo(CORNERS, 0);
                buffer.CopyTo(B_CORNERS, 0);

                FACES.CopyTo(buffer, 0);
                B_FACES.CopyTo(FACES, 0);
                buffer.CopyTo(B_FACES, 0);
            }
        }

        /// <summary>
        /// Writes the first point of endPoints, then all of middlePoints, then the second point of
        /// endPoints into points, and does the same for the directions; only two end points are
        /// ever read.
        /// </summary>
        private void MergeContour(ref double[] points, double[] middlePoints, double[] endPoints, ref double[] directions,
                                  double[] middleDirections, double[] endDirections)
        {
            points = new double[middlePoints.Length + endPoints.Length];
            directions = new double[middleDirections.Length + endDirections.Length];

            vectors.CopyPoint(points, 1, endPoints, 1);
            for (int j = 0; j < middlePoints.Length; j++)
                points[j + 3] = middlePoints[j];
            vectors.CopyPoint(points, points.Length / 3, endPoints, 2);

            vectors.CopyPoint(directions, 1, endDirections, 1);
            for (int i = 0; i < middleDirections.Length; i++)
                directions[i + 3] = middleDirections[i];
            vectors.CopyPoint(directions, directions.Length / 3, endDirections, 2);
        }

        /// <summary>
        /// This is BuildMesh with closed set to false, so the end handling depends only on
        /// layout.IsClosed.
        /// </summary>
        public int BuildSimpleMesh(ref double[] POSITIONS, ref double[] POSITIONS_D, RebarLayoutData layout, int[] barCounts,
                                   double diameter)
        {
            return BuildMesh(ref POSITIONS, ref POSITIONS_D, layout, barCounts, diameter, false);
        }

        /// <summary>
        /// Lays bars along every edge of one layout into a single list in which neighbouring edges
        /// share their corner, and returns the number of points written. Edge j contributes its
        /// start corner plus barCounts[j-1] - 2 interior bars; an open layout without closed also
        /// gets its final corner. With closed set, AdjustClosedEnds re-places two corners first.
        /// </summary>
        public int BuildMesh(ref double[] POSITIONS, ref double[] POSITIONS_D, RebarLayoutData layout, int[] barCounts, double diameter, bool closed)
        {
            double[] CORNERS = null;
            double[] inner = null;
            double[] FACES = null;
            double[] innerDirections = null;

            int j, k, o;
            int size = 0;

            // Size.
            for (j = 0; j < barCounts.Length; j++) size += barCounts[j] - 1;
            // Each edge adds barCounts - 1 points because its end corner is the next edge's start;
            // e.g. barCounts {3, 4} on an open layout gives 2 + 3 + 1 = 6 points: corner, bar,
            // corner, bar, bar, corner.
            if (!layout.IsClosed && !closed) size++;

            POSITIONS = new double[3 * size];
            POSITIONS_D = new double[3 * size];

            // Corners.
            ComputeOffsets(ref CORNERS, ref FACES, layout, diameter);
            // The closed adjustment must run before the loop reads CORNERS and FACES.
            if (closed)
                AdjustClosedEnds(ref CORNERS, ref FACES, layout, barCounts.Length);

            // Points.
            k = 0;
            for (j = 1; j < barCounts.Length + 1; j++)
            {
                k++;
                vectors.CopyPoint(POSITIONS, k, CORNERS, j);
                vectors.CopyPoint(POSITIONS_D, k, FACES, j);

                // DivideEdge gets CORNERS so it can slide the edge's ends to match offset corners
                // j and j + 1; when the count is below 2 it returns early and the o loop runs zero
                // times.
                DivideEdge(ref inner, ref innerDirections, CORNERS, layout, barCounts[j - 1], j, diameter);
                for (o = 1; o <= barCounts[j - 1] - 2; o++)
                {
                    k++;
                    vectors.CopyPoint(POSITIONS, k, inner, o);
                    vectors.CopyPoint(POSITIONS_D, k, innerDirections, o);
                }
            }

            // Close.
            if (!layout.IsClosed && !closed)
            {
                k++;
                // An open layout ends on the corner at layout.Count.
                vectors.CopyPoint(POSITIONS, k, CORNERS, layout.Count);
                vectors.CopyPoint(POSITIONS_D, k, FACES, layout.Count);
            }

            // k equals size here when each count is at least 2.
            return k;
        }

        /// <summary>
        /// Re-places corner 1 and corner n = layout.Count - number. Corner 1 first takes the point
        /// and direction of corner number + 1, then the corner is pushed along that direction by
        /// (Spacing - Cover)(1 - s)/(2s), where s is the sine of half the corner angle. This turns
        /// the Cover term of the interior formula in ComputeOffsetsWithMode into Spacing. Corner n
        /// is shifted the same way but is not copied anywhere.
        /// </summary>
        private void AdjustClosedEnds(ref double[] CORNERS, ref double[] CORNERS_B, RebarLayoutData layout, int number)
        {
            // n counts from the far end: with Count 8 and number 6, n is 2.
            int n = layout.Count - number;
            double[] next;
            double[] previous;
            double halfSine;
            vectors.CopyPoint(CORNERS, 1, CORNERS, number + 1);
            vectors.CopyPoint(CORNERS_B, 1, CORNERS_B, number + 1);

            // Start.
            next = geometry.Subtract(vectors.GetPoint(layout.Positions, number + 1), vectors.GetPoint(layout.Positions, number + 2));
            // next and previous are the two legs of the polyline at position number + 1, the same
            // pair ComputeOffsetsWithMode used for that corner.
            previous = geometry.Subtract(vectors.GetPoint(layout.Positions, number + 1), vectors.GetPoint(layout.Positions, number));
            halfSine = Math.Sin(geometry.AngleBetween(next, previous) / 2);
            // A zero half-angle sine would divide by zero, so a fully folded corner is left
            // unshifted.
            if (halfSine != 0)
            {
                // For example, a 90° corner gives s = 0.7071; with Spacing 0.05 and Cover 0.03 the
                // corner moves 0.02 * 0.2929 / 1.4142 ≈ 0.0041 along its direction.
                double[] shift = geometry.Scale(vectors.GetPoint(CORNERS_B, 1),
                                                (layout.Spacing - layout.Cover) * (1 - halfSine) / (2 * halfSine));
                vectors.CopyPoint(CORNERS, 1, geometry.Add(vectors.GetPoint(CORNERS, 1), shift), 1);
            }

            // Close.
            vectors.CopyPoint(CORNERS, number + 1, CORNERS, 1);
            // The shifted corner 1 is copied back to number + 1, so both ends of the closed run
            // use the same point and direction.
            vectors.CopyPoint(CORNERS_B, number + 1, CORNERS_B, 1);

            // Applies the same correction to corner n, using its neighbours n - 1 and n + 1.
            next = geometry.Subtract(vectors.GetPoint(layout.Positions, n), vectors.GetPoint(layout.Positions, n + 1));
            previous = geometry.Subtract(vectors.GetPoint(layout.Positions, n), vectors.GetPoint(layout.Positions, n - 1));
            halfSine = Math.Sin(geometry.AngleBetween(next, previous) / 2);
            if (halfSine != 0)
            {
                double[] shift = geometry.Scale(vectors.GetPoint(CORNERS_B, n),
                                                (layout.Spacing - layout.Cover) * (1 - halfSine) / (2 * halfSine));
                vectors.CopyPoint(CORNERS, n, geometry.Add(vectors.GetPoint(CORNERS, n), shift), 1);
            }
        }

        /// <summary>
        /// Fills obecne with nV - 2 interior bars evenly spaced on edge j, which runs from layout
        /// position j to j + 1, and fills obecne_B with the edge normal for each bar. Both end
        /// points are first offset sideways, then slid along the edge line to match the corners in
        /// PROVIDED_DC. If nV is below 2 the outputs are left untouched.
        /// </summary>
        private void DivideEdge(ref double[] obecne, ref double[] obecne_B, double[] PROVIDED_DC, RebarLayoutData layout, int nV, int j,
                                double diameter)
        {
            double[] POINTS_2_3 = vectors.GetPoint(layout.Positions, j);
            double[] POINTS_3_4 = vectors.GetPoint(layout.Positions, j + 1);

            // D4_VECTOR is the unit edge direction and normal is its 2D perpendicular; every bar
            // on this edge gets that normal as its direction.
            double[] D4_VECTOR = geometry.Normalize(geometry.Subtract(POINTS_2_3, POINTS_3_4));
            double[] normal = geometry.Perpendicular2D(D4_VECTOR);

            // The sideways offset of 0.5 * (Ratio + diameter) is the same amount
            // ComputeOffsetsWithMode uses across open end corners.
            POINTS_2_3 = geometry.Add(POINTS_2_3, geometry.Scale(normal, 0.5 * (layout.Ratio + diameter)));
            POINTS_3_4 = geometry.Add(POINTS_3_4, geometry.Scale(normal, 0.5 * (layout.Ratio + diameter)));

            // No bars between the ends.
            if (nV < 2)
                return;

            // The two ends are corners placed elsewhere, so only nV - 2 bars are generated; e.g.
            // nV = 5 yields 3.
            nV -= 2;
            obecne = new double[3 * nV];
            obecne_B = new double[3 * nV];
            double[] gdzie1 = geometry.Subtract(POINTS_2_3, vectors.GetPoint(PROVIDED_DC, j));
            double angle;

            // The magnitude times the cosine of the angle to D4_VECTOR is the component of gdzie1
            // along the edge, so the start slides along the edge line by that amount and keeps its
            // sideways offset; a zero gap skips AngleBetween.
            if (geometry.Magnitude(gdzie1) > 0)
            {
                angle = geometry.AngleBetween(D4_VECTOR, gdzie1);

                POINTS_2_3 = geometry.Add(POINTS_2_3, geometry.Scale(D4_VECTOR, geometry.Magnitude(gdzie1) * Math.Cos(angle)));
            }
            // For a closed layout, the last edge (where j times 3 equals the corner array length)
            // ends at corner 1.
            gdzie1 = geometry.Subtract(POINTS_3_4, vectors.GetPoint(PROVIDED_DC, (layout.IsClosed && j * 3 == PROVIDED_DC.Length) ? 1 : (j + 1)));
            if (geometry.Magnitude(gdzie1) > 0)
            {
                // Using -D4_VECTOR for the angle together with a negated scale moves the end by
                // the same along-edge component as the start formula above.
                angle = geometry.AngleBetween(geometry.Scale(D4_VECTOR, -1), gdzie1);

                POINTS_3_4 = geometry.Add(POINTS_3_4, geometry.Scale(D4_VECTOR, -geometry.Magnitude(gdzie1) * Math.Cos(angle)));
            }

            // The span between the adjusted ends is cut into nV + 1 equal steps; e.g. a span of
            // 1.0 with 3 interior bars gives a step of 0.25, with bars 0.25, 0.5 and 0.75 from the
            // adjusted start, measured along D4_VECTOR.
            double step = geometry.Magnitude(geometry.Subtract(POINTS_2_3, POINTS_3_4)) / (nV + 1);
            for (int l = 0; l < nV; l++)
            {
                vectors.CopyPoint(obecne, l + 1, geometry.Add(POINTS_2_3, geometry.Scale(D4_VECTOR, (l + 1) * step)), 1);
                vectors.CopyPoint(obecne_B, l + 1, normal, 1);
            }
        }

        /// <summary>
        /// Does the same as DivideEdge, but also returns in POINT the edge's start position offset
        /// sideways before any sliding, and in TO the unit edge direction; the segment builders
        /// keep these per segment.
        /// </summary>
        private void DivideEdgeFromStart(ref double[] POINTS, ref double[] POINTS_D, ref double[] POINT, ref double[] TO,
                                         double[] PROVIDED_DC, RebarLayoutData layout, int nV, int j, double diameter)
        {
            double[] POINTS_2_3 = vectors.GetPoint(layout.Positions, j);
            double[] POINTS_3_4 = vectors.GetPoint(layout.Positions, j + 1);
            double[] D4_VECTOR = geometry.Normalize(geometry.Subtract(POINTS_2_3, POINTS_3_4));
            double[] normal = geometry.Perpendicular2D(D4_VECTOR);
            TO = D4_VECTOR;

            POINT = geometry.Add(POINTS_2_3, geometry.Scale(normal, 0.5 * (layout.Ratio + diameter)));

            DivideEdge(ref POINTS, ref POINTS_D, PROVIDED_DC, layout, nV, j, diameter);
        }

        /// <summary>
        /// Places bars in the quadrilateral formed by the end corners of two three-point contours.
        /// The four corners are written in order, each followed by the bars of its side, stepped
        /// from the corner's projection onto the line through both contours' middle points. Every
        /// output point is therefore either a corner or lies on that line. POSITIONS is sized to
        /// exactly the points written, and origin and direction describe the line.
        /// </summary>
        private void DistributeQuadrilateral(ref double[] POSITIONS, ref double[] POSITIONS_D, ref double[] origin, ref double[] direction,
                                             double[] firstPoints, double[] firstDirections, double[] secondPoints, double[] secondDirections, int nV)
        {
            double[] corners = new double[12];
            double[] cornerDirections = new double[12];

            // Only X and Y are kept; corners 1 and 3 come from the first contour's ends, and
            // corners 2 and 4 from the second's.
            vectors.SetPoint(corners, 1, vectors.GetPointX(firstPoints, 1), vectors.GetPointY(firstPoints, 1), 0);
            vectors.SetPoint(corners, 2, vectors.GetPointX(secondPoints, 1), vectors.GetPointY(secondPoints, 1), 0);
            vectors.SetPoint(corners, 3, vectors.GetPointX(firstPoints, 3), vectors.GetPointY(firstPoints, 3), 0);
            vectors.SetPoint(corners, 4, vectors.GetPointX(secondPoints, 3), vectors.GetPointY(secondPoints, 3), 0);

            vectors.CopyPoint(cornerDirections, 1, firstDirections, 1);
            vectors.CopyPoint(cornerDirections, 2, secondDirections, 1);
            vectors.CopyPoint(cornerDirections, 3, firstDirections, 3);
            vectors.CopyPoint(cornerDirections, 4, secondDirections, 3);

            // diagonal means corner 1 is farther from its own far end than from the other
            // contour's first corner.
            bool diagonal =
                geometry.Magnitude(geometry.Subtract(vectors.GetPoint(corners, 1), vectors.GetPoint(corners, 3))) >
                geometry.Magnitude(geometry.Subtract(vectors.GetPoint(corners, 1), vectors.GetPoint(corners, 2)));

            if (!diagonal)
            {
                // Otherwise the corners are reordered to first-start, first-end, second-start,
                // second-end, so sides 0 and 2 run along each contour and side 1 crosses between
                // them.
                vectors.SwapPoints(corners, 2, 3);
                vectors.SwapPoints(cornerDirections, 2, 3);
            }

            // Divide.
            POSITIONS = new double[3 * Math.Max(4, (!diagonal && nV % 2 > 0) ? nV + 1 : nV)];
            // Leaves room for at least the four corners; an odd count gets one extra slot in the
            // non-diagonal case, where bars are split evenly between two sides.
            POSITIONS_D = new double[3 * Math.Max(4, (!diagonal && nV % 2 > 0) ? nV + 1 : nV)];

            double[] di = new double[4];
            int[] barsPerSide = new int[4];

            double firstStep = 0,
                secondStep = 0,
                nextFirstStep = 0,
                nextSecondStep = 0,
                total = 0;
            // di holds the lengths of sides 0 to 2 and total holds their sum; di[3] stays 0, so no
            // bars follow corner 4.
            for (int j = 0; j < 3; j++)
            {
                di[j] = geometry.Magnitude(geometry.Subtract(vectors.GetPoint(corners, j + 1), vectors.GetPoint(corners, j + 2)));
                total += di[j];
            }

            // The four corners use four of the nV bars; only the remaining bars are spread along
            // the sides.
            nV -= 4;

            if (nV > 0)
            {
                if (!diagonal)
                {
                    // Non-diagonal: the remaining count is rounded up to even and halved between
                    // sides 0 and 2, e.g. 5 becomes 6, with three per side.
                    if (nV % 2 > 0) nV = nV + 1;
                    barsPerSide[0] = nV / 2;
                    barsPerSide[2] = nV - barsPerSide[0];
                }
                else
                {
                    // Diagonal: an odd bar goes to the middle side 1, leaving an even count to
                    // share.
                    if (nV % 2 > 0)
                    {
                        barsPerSide[1] = 1;
                        nV--;
                    }
                    // These pre-adjustments cancel the first loop pass, which adds 2 to side 1 and
                    // takes 2 from nV.
                    barsPerSide[1] -= 2;
                    nV += 2;

                    // Each pass moves one bar from each of sides 0 and 2 to side 1, as long as
                    // that narrows the gap between the side 0 and side 1 spacings. Example: di[0]
                    // = 1.0, di[1] = 0.5 with 6 bars left. Pass 1 gives 3/0/3 with spacings 0.25
                    // and 0.5 and look-ahead 0.333 and 0.167, so the gap shrinks from 0.25 to
                    // 0.167. Pass 2 gives 2/2/2, but its look-ahead of 0.5 and 0.1 widens the gap,
                    // so the loop stops.
                    do
                    {
                        barsPerSide[1] += 2;
                        nV -= 2;

                        barsPerSide[0] = nV / 2;

                        firstStep = di[0] / (barsPerSide[0] + 1);
                        secondStep = di[1] / (barsPerSide[1] + 1);

                        // The look-ahead is guarded by nV > 1, which also ends the loop, so side 0
                        // is never divided by zero bars.
                        nextFirstStep = nV > 1 ? (di[0] / barsPerSide[0]) : 0;
                        nextSecondStep = nV > 1 ? (di[1] / (barsPerSide[1] + 3)) : total;
                    } while (Math.Abs(secondStep - firstStep) > Math.Abs(nextSecondStep - nextFirstStep) && (nV > 1));

                    // Side 2 mirrors side 0; side 1 keeps whatever the loop moved to it.
                    barsPerSide[2] = barsPerSide[0];
                }
            }

            double[] start = new double[] {vectors.GetPointX(firstPoints, 2), vectors.GetPointY(firstPoints, 2), 0};
            double[] end = new double[] {vectors.GetPointX(secondPoints, 2), vectors.GetPointY(secondPoints, 2), 0};
            double[] D4_VECTOR = geometry.Normalize(geometry.Subtract(start, end));
            direction = vectors.GetPoint(D4_VECTOR, 1);
            // origin is corner 1 projected onto the line through both middle points, and direction
            // is a copy of the line's unit vector.
            origin = geometry.ProjectOnto(vectors.GetPoint(corners, 1), start, D4_VECTOR);

            int pozycja = 1;
            // pozycja is the next 1-based output slot; each corner is written before the bars of
            // the side that starts at it.
            for (int j = 0; j < 4; j++)
            {
                vectors.CopyPoint(POSITIONS, pozycja, corners, j + 1);
                vectors.CopyPoint(POSITIONS_D, pozycja++, cornerDirections, j + 1);

                double[] newPoint = geometry.ProjectOnto(vectors.GetPoint(corners, j + 1), start, D4_VECTOR);
                // Bars on side j are spaced di[j] / (count + 1) apart along the line, starting
                // from the corner's projection, so the spacing follows the side's length while the
                // positions stay on the line.
                double DISTANCES = di[j] / (barsPerSide[j] + 1);
                if (barsPerSide[j] > 0)
                {
                    for (int i = 0; i < barsPerSide[j]; i++)
                    {
                        vectors.CopyPoint(POSITIONS, pozycja,
                                          geometry.Add(newPoint, geometry.Scale(D4_VECTOR, (i + 1) * DISTANCES)), 1);
                        // Every interior bar takes the first contour's middle direction.
                        vectors.CopyPoint(POSITIONS_D, pozycja++, firstDirections, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same diagonal test as DistributeQuadrilateral, then delegates to it. In the
        /// non-diagonal case it rounds nV up to even and records segment nV / 2 - 1, which runs
        /// from corner 2 to corner 3, in skippedSegments. Example: nV = 9 becomes 10, giving
        /// corner, 3 bars, corner, corner, 3 bars, corner, and skipped segment 4 joins points 5 and
        /// 6. In the diagonal case skippedSegments is left unchanged.
        /// </summary>
        private void DistributeTriangle(ref double[] POSITIONS, ref double[] POSITIONS_D, ref double[] origin, ref double[] direction,
                                        double[] firstPoints, double[] firstDirections, double[] secondPoints, double[] secondDirections, int nV,
                                        ref int[] skippedSegments)
        {
            double[] corners = new double[9];
            vectors.SetPoint(corners, 1, vectors.GetPointX(firstPoints, 1), vectors.GetPointY(firstPoints, 1), 0);
            vectors.SetPoint(corners, 2, vectors.GetPointX(secondPoints, 1), vectors.GetPointY(secondPoints, 1), 0);
            vectors.SetPoint(corners, 3, vectors.GetPointX(firstPoints, 3), vectors.GetPointY(firstPoints, 3), 0);

            bool diagonal =
                geometry.Magnitude(geometry.Subtract(vectors.GetPoint(corners, 1), vectors.GetPoint(corners, 3))) >
                geometry.Magnitude(geometry.Subtract(vectors.GetPoint(corners, 1), vectors.GetPoint(corners, 2)));

            if (!diagonal)
            {
                if (nV % 2 > 0) nV = nV + 1;
                skippedSegments = new[] {nV / 2 - 1};
            }

            DistributeQuadrilateral(ref POSITIONS, ref POSITIONS_D, ref origin, ref direction, firstPoints, firstDirections, secondPoints,
                                    secondDirections, nV);
        }

        /// <summary>
        /// This is ComputeOffsetsWithMode with closed set to false, so open end corners get the end
        /// treatment unless the layout itself is closed.
        /// </summary>
        public double[] ComputeOffsets(ref double[] POINTS, ref double[] DC1_VECTOR, RebarLayoutData layout, double diameter)
        {
            return ComputeOffsetsWithMode(ref POINTS, ref DC1_VECTOR, layout, diameter, false);
        }

        /// <summary>
        /// Gives each layout position a corner in POINTS, offset along a direction stored in
        /// DC1_VECTOR, and returns POINTS. gdzie1 and gdzie2 are the normalised Subtract results of
        /// P against its previous and next positions. Interior corners move along the normalised
        /// sum of these vectors by a distance set by their half-angle; open ends move sideways and
        /// along the edge instead.
        /// </summary>
        public double[] ComputeOffsetsWithMode(ref double[] POINTS, ref double[] DC1_VECTOR, RebarLayoutData layout, double diameter, bool closed)
        {
            // A closed layout has one fewer corner than positions; its last position serves only
            // as the next neighbour of the last corner.
            int templ = layout.IsClosed ? layout.Count - 1 : layout.Count;

            double[] gdzie1 = new double[3];
            double[] gdzie2 = new double[3];

            POINTS = new double[3 * templ];
            DC1_VECTOR = new double[3 * templ];

            for (int j = 1; j <= templ; j++)
            {
                bool isEnd = false,
                    noExtension = false;
                double[] P = vectors.GetPoint(layout.Positions, j);
                if (j > 1)
                    gdzie1 = geometry.Normalize(geometry.Subtract(P, vectors.GetPoint(layout.Positions, j - 1)));
                // gdzie2 is computed for every corner except the last corner of an open layout,
                // which has no next neighbour.
                if (j < templ || j == templ && layout.IsClosed)
                    gdzie2 = geometry.Normalize(geometry.Subtract(P, vectors.GetPoint(layout.Positions, j + 1)));

                if (j == 1)
                {
                    isEnd = true;
                    // For a closed layout, the previous neighbour of corner 1 is position templ.
                    if (layout.IsClosed)
                        gdzie1 = geometry.Normalize(geometry.Subtract(P, vectors.GetPoint(layout.Positions, templ)));
                    else
                    {
                        // Open start: gdzie1 becomes the perpendicular of the first edge, and
                        // Sections == 0 drops the extra along-edge offset at this end.
                        gdzie1 = geometry.Perpendicular2D(gdzie2);
                        if (layout.Sections == 0)
                            noExtension = true;
                    }
                }

                // The open end mirrors the start, using the negated perpendicular of the last
                // edge, and Rows == 0 drops the extension there.
                if (j == templ && !layout.IsClosed)
                {
                    isEnd = true;
                    gdzie2 = geometry.Scale(geometry.Perpendicular2D(gdzie1), -1);
                    if (layout.Rows == 0)
                        noExtension = true;
                }

                // Interior corners, every corner of a closed layout, and open ends when closed is
                // true take the bisector branch; the else branch handles open ends otherwise.
                if (layout.IsClosed || !isEnd || closed)
                {
                    // gdzie3 is the extra clearance term: Spacing at ends, Cover elsewhere.
                    double gdzie3 = isEnd ? layout.Spacing : layout.Cover;
                    double[] NETWORK = geometry.Normalize(geometry.Add(gdzie1, gdzie2));
                    double halfSine = Math.Sin(geometry.AngleBetween(gdzie1, gdzie2) / 2);
                    double distance;
                    // A half-angle sine under 0.001 means the polyline nearly folds back on itself
                    // and the formula below would blow up, so the offset falls back to Ratio / 2;
                    // a zero-length bisector falls back to -gdzie1.
                    if (Math.Abs(halfSine) < 0.001)
                    {
                        if (geometry.Magnitude(NETWORK) == 0)
                        {
                            NETWORK = geometry.Scale(gdzie1, -1);
                        }
                        distance = layout.Ratio / 2;
                    }
                    else
                    {
                        // The distance is (Ratio + gdzie3 * (1 - s)) / (2s). A straight run (s =
                        // 1) gives Ratio / 2, and a right angle with Ratio 0.2 and Cover 0.03
                        // gives (0.2 + 0.0088) / 1.4142 ≈ 0.148.
                        distance = (layout.Ratio + gdzie3 * (1 - halfSine)) / (2 * halfSine);
                    }

                    // Half the bar diameter is added as is, or divided by s when gdzie3 is 0; e.g.
                    // diameter 0.012 adds 0.006, giving about 0.154 for the right angle above.
                    distance += diameter / 2 / (gdzie3 == 0 ? halfSine : 1);

                    vectors.CopyPoint(DC1_VECTOR, j, NETWORK, 1);
                    vectors.CopyPoint(POINTS, j, geometry.Add(P, geometry.Scale(NETWORK, distance)), 1);
                }
                else
                {
                    // Open end: the offset along the end perpendicular is half of Ratio plus
                    // diameter, and side shifts along the edge vector by that same half plus half
                    // of Spacing, unless noExtension is set.
                    double distance = 0.5 * (layout.Ratio + diameter);
                    double side = 0.5 * (noExtension ? (layout.Ratio + diameter) : (layout.Ratio + diameter + layout.Spacing));
                    double[] NETWORK =
                        geometry.Add(
                            geometry.Scale((j == 1 ? gdzie1 : gdzie2), distance),
                            geometry.Scale((j == 1 ? gdzie2 : gdzie1), side));

                    // The direction stored for an open end is its perpendicular, not the combined
                    // offset.
                    vectors.CopyPoint(DC1_VECTOR, j, j == 1 ? gdzie1 : gdzie2, 1);
                    vectors.CopyPoint(POINTS, j, geometry.Add(P, NETWORK), 1);
                }
            }

            return POINTS;
        }

        public int BuildSegmentGroups(ref double[][] POSITIONS, ref double[][] POSITIONS_D, ref double[][] CORNERS_T,
                                      ref double[][] B_CORNERS_T, RebarLayoutData layout, int[] barCounts, double diameter)
        {
            return BuildSegmentGroupsCore(ref POSITIONS, ref POSITIONS_D, ref CORNERS_T, ref B_CORNERS_T, layout, barCounts, diameter, false);
        }

        /// <summary>
        /// Works like BuildMesh, but each segment j gets its own array of barCounts[j] points:
        /// start corner, barCounts[j] - 2 interior bars and end corner, so each corner appears in
        /// both neighbouring arrays. CORNERS_T[j] and B_CORNERS_T[j] receive the segment's offset
        /// start point and unit direction from DivideEdgeFromStart. Returns the sum of barCounts.
        /// </summary>
        public int BuildSegmentGroupsCore(ref double[][] POSITIONS, ref double[][] POSITIONS_D, ref double[][] CORNERS_T,
                                          ref double[][] B_CORNERS_T, RebarLayoutData layout, int[] barCounts, double diameter, bool closed)
        {
            double[] CORNERS = null;
            double[] inner = null;
            double[] FACES = null;
            double[] innerDirections = null;
            int j, k, pozycja;
            int total = 0;

            POSITIONS = new double[barCounts.Length][];
            POSITIONS_D = new double[barCounts.Length][];
            CORNERS_T = new double[barCounts.Length][];
            B_CORNERS_T = new double[barCounts.Length][];

            // Points.
            ComputeOffsets(ref CORNERS, ref FACES, layout, diameter);
            if (closed)
                AdjustClosedEnds(ref CORNERS, ref FACES, layout, barCounts.Length);

            // pozycja restarts at 0 for each segment and is pre-incremented, so writes start at
            // point 1.
            for (j = 0; j < POSITIONS.Length; j++)
            {
                pozycja = 0;
                total += barCounts[j];
                POSITIONS[j] = new double[3 * barCounts[j]];
                POSITIONS_D[j] = new double[3 * barCounts[j]];

                pozycja++;
                vectors.CopyPoint(POSITIONS[j], pozycja, CORNERS, j + 1);
                vectors.CopyPoint(POSITIONS_D[j], pozycja, FACES, j + 1);

                DivideEdgeFromStart(ref inner, ref innerDirections, ref CORNERS_T[j], ref B_CORNERS_T[j], CORNERS, layout, barCounts[j], j + 1,
                                    diameter);
                for (k = 1; k < barCounts[j] - 1; k++)
                {
                    pozycja++;
                    vectors.CopyPoint(POSITIONS[j], pozycja, inner, k);
                    vectors.CopyPoint(POSITIONS_D[j], pozycja, innerDirections, k);
                }

                pozycja++;
                // The last segment of a closed layout ends on corner 1, because a closed layout's
                // offset list has no corner after its last position.
                vectors.CopyPoint(POSITIONS[j], pozycja, CORNERS, j == POSITIONS.Length - 1 && layout.IsClosed ? 1 : j + 2);
                vectors.CopyPoint(POSITIONS_D[j], pozycja, FACES, j == POSITIONS.Length - 1 && layout.IsClosed ? 1 : j + 2);
            }

            return total;
        }

        /// <summary>
        /// Builds the per-segment arrays for the same two-layout arrangement that BuildJunctionMesh
        /// covers. DistributeTriangle fills the two junction segments, sets their skippedSegments
        /// and stores origin and direction in CORNERS_T and B_CORNERS_T. Each layouts[1] and
        /// layouts[0] edge gets a start corner, its interior bars and an end corner.
        /// </summary>
        public int BuildPanelSegments(ref double[][] POSITIONS, ref double[][] POSITIONS_D, ref double[][] CORNERS_T,
                                      ref double[][] B_CORNERS_T, ref int[][] skippedSegments, RebarLayoutData[] layouts, Level2 level,
                                      int[] barCounts, int[] junctions, double diameter)
        {
            double[] CORNERS = null;
            double[] B_CORNERS = null;
            double[] FACES = null;
            double[] B_FACES = null;
            double[] offsets = null;
            double[] inner = null;
            double[] offsetDirections = null;
            double[] innerDirections = null;
            int j, k, first, last, segment;
            int total = 0;
            int pozycja;

            bool medium = level == Level2.Medium;

            POSITIONS = new double[barCounts.Length][];
            POSITIONS_D = new double[barCounts.Length][];
            CORNERS_T = new double[barCounts.Length][];
            B_CORNERS_T = new double[barCounts.Length][];
            skippedSegments = new int[barCounts.Length][];

            BuildEndContours(layouts, junctions, 1, medium, diameter, ref CORNERS, ref FACES, ref B_CORNERS, ref B_FACES);
            DistributeTriangle(ref POSITIONS[junctions[0] - 1], ref POSITIONS_D[junctions[0] - 1], ref CORNERS_T[junctions[0] - 1],
                               ref B_CORNERS_T[junctions[0] - 1], CORNERS, FACES, B_CORNERS, B_FACES, barCounts[junctions[0] - 1],
                               ref skippedSegments[junctions[0] - 1]);
            // A junction array can be longer than its barCounts entry (odd counts rounded up, at
            // least four corners), so its actual length is counted.
            total += POSITIONS[junctions[0] - 1].Length / 3;

            ComputeOffsets(ref offsets, ref offsetDirections, layouts[1], diameter);
            for (j = 2; j < layouts[1].Count - (medium ? 2 : 1); j++)
            {
                // Uses the same numbering as BuildJunctionMesh: edge j of layouts[1] is segment
                // junctions[0] + j - 1, e.g. junctions[0] = 2 and j = 2 give segment 3.
                segment = junctions[0] + j - 1;
                pozycja = 0;

                // DivideEdgeFromStart runs before the arrays are sized, because it writes only
                // inner, innerDirections and the per-segment start data.
                DivideEdgeFromStart(ref inner, ref innerDirections, ref CORNERS_T[segment - 1], ref B_CORNERS_T[segment - 1], offsets,
                                    layouts[1], barCounts[segment - 1], j, diameter);
                POSITIONS[segment - 1] = new double[3 * barCounts[segment - 1]];
                POSITIONS_D[segment - 1] = new double[3 * barCounts[segment - 1]];
                total += barCounts[segment - 1];

                pozycja++;
                vectors.CopyPoint(POSITIONS[segment - 1], pozycja, offsets, j);
                vectors.CopyPoint(POSITIONS_D[segment - 1], pozycja, offsetDirections, j);
                for (k = 1; k < barCounts[segment - 1] - 1; k++)
                {
                    pozycja++;
                    vectors.CopyPoint(POSITIONS[segment - 1], pozycja, inner, k);
                    vectors.CopyPoint(POSITIONS_D[segment - 1], pozycja, innerDirections, k);
                }
                pozycja++;
                vectors.CopyPoint(POSITIONS[segment - 1], pozycja, offsets, j + 1);
                vectors.CopyPoint(POSITIONS_D[segment - 1], pozycja, offsetDirections, j + 1);
            }

            // Now the second shape.
            BuildEndContours(layouts, junctions, 2, medium, diameter, ref CORNERS, ref FACES, ref B_CORNERS, ref B_FACES);
            // As in BuildJunctionMesh, the stage 2 contours come back swapped, so layouts[1]
            // supplies the first contour.
            DistributeTriangle(ref POSITIONS[junctions[1] - 1], ref POSITIONS_D[junctions[1] - 1], ref CORNERS_T[junctions[1] - 1],
                               ref B_CORNERS_T[junctions[1] - 1], CORNERS, FACES, B_CORNERS, B_FACES, barCounts[junctions[1] - 1],
                               ref skippedSegments[junctions[1] - 1]);
            total += POSITIONS[junctions[1] - 1].Length / 3;

            first = medium ? 4 : 2;
            last = medium ? layouts[0].Count : layouts[0].Count - 1;
            ComputeOffsets(ref offsets, ref offsetDirections, layouts[0], diameter);
            for (j = first; j < last; j++)
            {
                // At the first edge, junctions[1] + j - first + 1 gives the segment right after
                // the junction in both modes; the number wraps once past barCounts.Length, e.g. 7
                // becomes 1 for six segments.
                segment = junctions[1] + j - first + 1;
                segment = segment > barCounts.Length ? segment - barCounts.Length : segment;
                pozycja = 0;

                DivideEdgeFromStart(ref inner, ref innerDirections, ref CORNERS_T[segment - 1], ref B_CORNERS_T[segment - 1], offsets,
                                    layouts[0], barCounts[segment - 1], j, diameter);
                POSITIONS[segment - 1] = new double[3 * barCounts[segment - 1]];
                POSITIONS_D[segment - 1] = new double[3 * barCounts[segment - 1]];
                total += barCounts[segment - 1];

                pozycja++;
                vectors.CopyPoint(POSITIONS[segment - 1], pozycja, offsets, j);
                vectors.CopyPoint(POSITIONS_D[segment - 1], pozycja, offsetDirections, j);
                for (k = 1; k < barCounts[segment - 1] - 1; k++)
                {
                    pozycja++;
                    vectors.CopyPoint(POSITIONS[segment - 1], pozycja, inner, k);
                    vectors.CopyPoint(POSITIONS_D[segment - 1], pozycja, innerDirections, k);
                }
                pozycja++;
                // The end corner wraps to 1 when j is the last offset corner.
                vectors.CopyPoint(POSITIONS[segment - 1], pozycja, offsets, j == offsets.Length / 3 ? 1 : j + 1);
                vectors.CopyPoint(POSITIONS_D[segment - 1], pozycja, offsetDirections, j == offsetDirections.Length / 3 ? 1 : j + 1);
            }

            return total;
        }

        /// <summary>
        /// For each row j with a positive count, puts barCounts[j] bars on every segment between
        /// consecutive entries of points, except segments listed in skippedSegments. Both segment
        /// ends are projected onto the line through origin along direction, so every bar lies on
        /// that line, and each bar's direction is the line's 2D perpendicular. Rows with a zero or
        /// negative count keep a null array.
        /// </summary>
        public void SubdividePanelEdges(ref double[][] POSITIONS, ref double[][] POSITIONS_D, double[] origin, double[] direction,
                                        int[] barCounts, double[] points, int[] skippedSegments)
        {
            double[] start, end, step, normal;
            bool skipped;
            int pointCount = points.Length / 3;

            POSITIONS = new double[barCounts.Length][];
            POSITIONS_D = new double[barCounts.Length][];
            normal = geometry.Perpendicular2D(direction);

            for (int j = 0; j < barCounts.Length; j++)
            {
                if (barCounts[j] > 0)
                {
                    // k is the 0-based segment index joining points k + 1 and k + 2, the same
                    // numbering DistributeTriangle uses for skippedSegments.
                    for (int k = 0; k < pointCount - 1; k++)
                    {
                        skipped = false;
                        if (skippedSegments != null)
                        {
                            // A null skippedSegments skips nothing; the scan stops at the first
                            // match.
                            for (int l = 0; l < skippedSegments.Length && !skipped; l++)
                            {
                                if (k == skippedSegments[l])
                                    skipped = true;
                            }
                        }

                        if (!skipped)
                        {
                            start = geometry.ProjectOnto(vectors.GetPoint(points, k + 1), origin, direction);
                            end = geometry.ProjectOnto(vectors.GetPoint(points, k + 2), origin, direction);
                            step = geometry.Subtract(start, end);
                            // Each bar advances start by one step of 1/(barCounts[j] + 1) of the
                            // projected segment, so 3 bars on a projected length of 0.8 are 0.2
                            // apart.
                            step = geometry.Scale(step, 1.0 / (barCounts[j] + 1));
                            for (int l = 0; l < barCounts[j]; l++)
                            {
                                start = geometry.Add(start, step);
                                // Bars are appended one at a time, so POSITIONS[j] grows across
                                // every unskipped segment of the row.
                                POSITIONS[j] = vectors.ConcatPoints(POSITIONS[j], start);
                                POSITIONS_D[j] = vectors.ConcatPoints(POSITIONS_D[j], normal);
                            }
                        }
                    }
                }
            }
        }
    }
}
