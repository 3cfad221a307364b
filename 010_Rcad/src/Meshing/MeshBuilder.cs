/*
 * Computes bar point positions and their normals from polyline curves. The shapes are rings around
 * a centre, single open or closed curves, two curves joined by two junctions, and per-segment
 * grids. Points are stored as flat x, y, z triples, and this class addresses them with point
 * indices that start at 1. SampleCurveFull moves each curve vertex off the polyline along its
 * corner bisector by a distance derived from Width, cover and the offsets. DivideSegment spaces
 * extra points evenly along each offset edge. BuildJunction fills the four-corner patch where the
 * two curves meet, and GetJunctionCorners supplies that patch's corner points. The public builders
 * chain these steps and share two static helper instances.
 */
using System;
using Tiers;
using REX.DReinfSlabOpening;
using VectorArrays;
using VectorGeometry;

namespace Meshing
{
    /// <summary>
    /// Has no instance state: every method works only on its arguments and the two shared static
    /// helpers, so one instance can serve any number of curves.
    /// </summary>
    internal class MeshBuilder
    {
        /// <summary>
        /// Vector operations such as add, scale, normalize, angle and projection, used by every
        /// builder method.
        /// </summary>
        private static VectorMath vectorMath;
        /// <summary>
        /// Reads, writes, copies and concatenates points in flat coordinate arrays, using 1-based
        /// point indices.
        /// </summary>
        private static VectorArrayMath arrays;

        public MeshBuilder()
        {
        }

        /// <summary>
        /// Runs once before the first use of the class, so both helpers exist before any builder
        /// method calls them.
        /// </summary>
        static MeshBuilder()
        {
            vectorMath = new VectorMath();
            arrays = new VectorArrayMath();
        }

        /// <summary>
        /// Places count points evenly on a circle around center, starting from the direction given,
        /// with reverse turning the other way. For example, radius 0.5, cover 0.05 and diameter
        /// 0.02 give a ring radius of 0.5 - 0.05 - 0.01 = 0.44. With count 4 the step is pi/2.
        /// Returns count; the ref arrays are replaced by new arrays holding count points.
        /// </summary>
        public int BuildRing(ref double[] points, ref double[] normals, double[] center, double[] direction, double radius, double cover, int count, double diameter, bool reverse)
        {
            points = new double[3 * count];
            normals = new double[3 * count];
            double step = 2 * Math.PI / count;
            double dirX, dirY;
            double elevation = 0;
            double[] radial = vectorMath.Normalize(direction);
            double[] point = new double[3];
            double sign = reverse ? -1 : 1;

            // Keeps the starting x and y, because each pass below rotates this fixed start by k
            // steps rather than rotating the previous result.
            dirX = arrays.GetPointX(radial, 1);
            dirY = arrays.GetPointY(radial, 1);

            for (int k = 0; k < count; k++)
            {
                // Standard 2D rotation by k*step, with the sign flipped for reverse. z is written
                // as elevation, which is 0, so all points share the centre's plane.
                arrays.SetPoint(radial, 1, Math.Cos(k * sign * step) * dirX - Math.Sin(k * sign * step) * dirY, Math.Sin(k * sign * step) * dirX + Math.Cos(k * sign * step) * dirY, elevation);
                point = vectorMath.Add(center, vectorMath.Scale(radial, radius - cover - diameter / 2));
                arrays.CopyPoint(points, k + 1, point, 1);
                // Each normal is the negated radial direction, which points from the ring point
                // back toward the centre.
                arrays.CopyPoint(normals, k + 1, vectorMath.Scale(radial, -1), 1);
            }

            return count;
        }

        /// <summary>
        /// Builds one closed loop of points. It starts with junction 1, then the inner vertices of
        /// curves[1], then junction 2, then the vertices of curves[0]. Each curve vertex is
        /// followed by the interior points of its segment. divisions holds one point count per row
        /// of the loop, and junctions holds the 1-based rows of the two junctions. Silver layouts
        /// skip extra vertices at the curve ends. Returns the number of points written.
        /// </summary>
        public int BuildMesh(ref double[] points, ref double[] normals, CurveSpec[] curves, Tier tier, int[] divisions, int[] junctions, double cover)
        {
            double[] firstPoints = null;
            double[] secondPoints = null;
            double[] firstNormals = null;
            double[] secondNormals = null;
            double[] allPoints = null;
            double[] allNormals = null;
            double[] junctionPoints = null;
            double[] junctionNormals = null;
            double[] junctionCenter = null;
            double[] junctionAxis = null;
            double[] curvePoints = null;
            double[] segmentPoints = null;
            double[] curveNormals = null;
            double[] segmentNormals = null;
            int segment;
            int k;
            int first;
            int last;
            int division;
            bool isSilver = tier == Tier.Silver;

            GetJunctionCorners(curves, junctions, 1, isSilver, cover, ref firstPoints, ref firstNormals, ref secondPoints, ref secondNormals);
            // The junction's point count is the divisions entry at its row, junctions[0] - 1
            // counted from 0.
            BuildJunction(ref junctionPoints, ref junctionNormals, ref junctionCenter, ref junctionAxis, firstPoints, firstNormals, secondPoints, secondNormals, divisions[junctions[0] - 1]);

            // Passes a count one less than the junction's point count.
            allPoints = arrays.ConcatPoints(allPoints, arrays.ClonePoints(junctionPoints, junctionPoints.Length / 3 - 1));
            allNormals = arrays.ConcatPoints(allNormals, arrays.ClonePoints(junctionNormals, junctionNormals.Length / 3 - 1));

            // curvePoints now holds the offset vertices of curves[1]. DivideSegment below reads
            // this array to line up its segment ends.
            SampleCurve(ref curvePoints, ref curveNormals, curves[1], cover);

            segment = 2;
            // Vertex 1 and the last one or two vertices belong to the junctions, so only the
            // vertices between them are walked here.
            while (segment < curves[1].PointCount - (isSilver ? 2 : 1))
            {
                allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(curvePoints, segment));
                allNormals = arrays.ConcatPoints(allNormals, arrays.GetPoint(curveNormals, segment));

                // Segment 2 uses row junctions[0], which is the row right after the junction row
                // in 0-based terms. Each later segment moves one row on.
                DivideSegment(ref segmentPoints, ref segmentNormals, curvePoints, curves[1], divisions[junctions[0] - 2 + segment], segment, cover);

                // A division count of n adds n - 2 interior points, because the two segment ends
                // are the curve vertices. Counts of 2 or less add none.
                for (k = 1; k <= divisions[junctions[0] - 2 + segment] - 2; k++)
                {
                    allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(segmentPoints, k));
                    allNormals = arrays.ConcatPoints(allNormals, arrays.GetPoint(segmentNormals, k));
                }

                segment++;
            }

            GetJunctionCorners(curves, junctions, 2, isSilver, cover, ref firstPoints, ref firstNormals, ref secondPoints, ref secondNormals);
            BuildJunction(ref junctionPoints, ref junctionNormals, ref junctionCenter, ref junctionAxis, firstPoints, firstNormals, secondPoints, secondNormals, divisions[junctions[1] - 1]);

            allPoints = arrays.ConcatPoints(allPoints, arrays.ClonePoints(junctionPoints, junctionPoints.Length / 3 - 1));
            allNormals = arrays.ConcatPoints(allNormals, arrays.ClonePoints(junctionNormals, junctionNormals.Length / 3 - 1));

            // Silver starts curves[0] at vertex 4 and runs to its last vertex; the other tiers use
            // vertices 2 to PointCount - 1.
            first = isSilver ? 4 : 2;
            last = isSilver ? curves[0].PointCount : curves[0].PointCount - 1;
            
            SampleCurve(ref curvePoints, ref curveNormals, curves[0], cover);

            for (segment = first; segment < last; segment++)
            {
                allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(curvePoints, segment));
                allNormals = arrays.ConcatPoints(allNormals, arrays.GetPoint(curveNormals, segment));

                // Maps the segment to a 1-based row after junction 2. For example, junctions[1] =
                // 5 and segment 2 on a non-Silver tier give row 6. Silver's first segment 4 gives
                // 5 + 4 - 3 = 6 as well.
                division = junctions[1] + segment - (isSilver ? 3 : 1);
                // Wraps past the last row back to row 1, so the loop can continue into the rows
                // before junction 1. With 6 rows, row 7 becomes row 1.
                if (division > divisions.Length)
                {
                    division -= divisions.Length;
                }

                DivideSegment(ref segmentPoints, ref segmentNormals, curvePoints, curves[0], divisions[division - 1], segment, cover);

                for (k = 1; k <= divisions[division - 1] - 2; k++)
                {
                    allPoints = arrays.ConcatPoints(allPoints, arrays.GetPoint(segmentPoints, k));
                    allNormals = arrays.ConcatPoints(allNormals, arrays.GetPoint(segmentNormals, k));
                }
            }
            
            // The result is copied into fresh arrays sized exactly to what was collected.
            points = new double[allPoints.Length];
            allPoints.CopyTo(points, 0);

            normals = new double[allNormals.Length];
            allNormals.CopyTo(normals, 0);

            return allPoints.Length / 3;
        }

        /// <summary>
        /// Finds three points at the chosen end of each curve: the two offset end vertices and the
        /// point midway between them. junction must be 1 or 2, or ends stays null. Junction 1 joins
        /// the end of curves[0] (its start on Silver) to the start of curves[1]. Junction 2 joins
        /// the start of curves[0] (vertices 3 and 4 on Silver) to the end of curves[1].
        /// </summary>
        private void GetJunctionCorners(CurveSpec[] curves, int[] junctions, int junction, bool isSilver, double cover, ref double[] firstPoints, ref double[] firstNormals, ref double[] secondPoints, ref double[] secondNormals)
        {
            double[][] curvePoints = new double[2][];
            double[][] curveNormals = new double[2][];
            double[][] endPoints = new double[2][];
            double[][] endNormals = new double[2][];
            double[][] innerPoints = new double[2][];
            double[][] innerNormals = new double[2][];
            int[][] ends = new int[2][];

            for (int k = 0; k < 2; k++)
            {
                // Samples both curves anew on each call, which BuildJunction needs for the offset
                // corner positions.
                SampleCurve(ref curvePoints[k], ref curveNormals[k], curves[k], cover);
            }

            switch (junction)
            {
                case 1:
                    ends[0] = !isSilver ? new int[2] { curves[0].PointCount - 1, curves[0].PointCount } : new int[2] { 1, 2 };
                    ends[1] = new int[2] { 1, 2 };
                    break;
                case 2:
                    ends[0] = !isSilver ? new int[2] { 1, 2 } : new int[2] { 3, 4 };
                    ends[1] = new int[2] { curves[1].PointCount - (isSilver ? 2 : 1), curves[1].PointCount - (isSilver ? 1 : 0) };
                    break;
            }

            for (int k = 0; k < 2; k++)
            {
                endPoints[k] = arrays.GetPointRange(curvePoints[k], ends[k][0], ends[k][1]);
                endNormals[k] = arrays.GetPointRange(curveNormals[k], ends[k][0], ends[k][1]);
                // A division count of 3 makes DivideSegment return exactly one interior point, at
                // the middle of the offset edge.
                DivideSegment(ref innerPoints[k], ref innerNormals[k], curvePoints[k], curves[k], 3, ends[k][0], cover);
            }

            MergeCornerPoints(ref firstPoints, innerPoints[0], endPoints[0], ref firstNormals, innerNormals[0], endNormals[0]);
            MergeCornerPoints(ref secondPoints, innerPoints[1], endPoints[1], ref secondNormals, innerNormals[1], endNormals[1]);

            // For junction 2 the two triples are swapped, so curves[1]'s end is always passed as
            // the first triple and curves[0]'s as the second. The temp buffer holds 9 values, one
            // triple of 3 points.
            if (junction == 2)
            {
                double[] temp = new double[9];
                firstPoints.CopyTo(temp, 0);
                secondPoints.CopyTo(firstPoints, 0);
                temp.CopyTo(secondPoints, 0);
                firstNormals.CopyTo(temp, 0);
                secondNormals.CopyTo(firstNormals, 0);
                temp.CopyTo(secondNormals, 0);
            }
        }

        /// <summary>
        /// Writes the first end point, then the inner points, then the second end point. With one
        /// inner point the result is the three points start, middle and end.
        /// </summary>
        private void MergeCornerPoints(ref double[] points, double[] innerPoints, double[] endPoints, ref double[] normals, double[] innerNormals, double[] endNormals)
        {
            points = new double[innerPoints.Length + endPoints.Length];
            normals = new double[innerNormals.Length + endNormals.Length];

            arrays.CopyPoint(points, 1, endPoints, 1);
            for(int k = 0; k < innerPoints.Length; k++)
            {
                // Inner values are copied raw from offset 3, the start of point 2, right after the
                // first end point.
                points[k + 3] = innerPoints[k];
            }
            arrays.CopyPoint(points, points.Length / 3, endPoints, 2);

            arrays.CopyPoint(normals, 1, endNormals, 1);
            for (int k = 0; k < innerNormals.Length; k++)
            {
                normals[k + 3] = innerNormals[k];
            }
            arrays.CopyPoint(normals, normals.Length / 3, endNormals, 2);
        }

        /// <summary>
        /// Same as BuildOpenFull without end adjustment, so an open curve keeps its own last vertex
        /// as the final point.
        /// </summary>
        public int BuildOpen(ref double[] points, ref double[] normals, CurveSpec curve, int[] divisions, double cover)
        {
            return BuildOpenFull(ref points, ref normals, curve, divisions, cover, false);
        }

        /// <summary>
        /// Lays out one curve as a single run of points: each segment's start vertex, then its
        /// interior points. Without adjustEnds, an open curve also gets its last vertex. For
        /// example, divisions {4, 3} on an open curve give 3 + 2 + 1 = 6 points: v1, two interior,
        /// v2, one interior, v3. Returns the number of points written.
        /// </summary>
        public int BuildOpenFull(ref double[] points, ref double[] normals, CurveSpec curve, int[] divisions, double cover, bool adjustEnds)
        {
            double[] curvePoints = null;
            double[] segmentPoints = null;
            double[] curveNormals = null;
            double[] segmentNormals = null;
            int segment = 0;
            int k, index;
            int total = 0;

            for (; segment < divisions.Length; segment++)
            {
                // Each segment contributes its start vertex and n - 2 interior points, which is n
                // - 1 points.
                total += divisions[segment] - 1;
            }

            if (!curve.IsClosed && !adjustEnds)
            {
                total++;
            }

            points = new double[3 * total];
            normals = new double[3 * total];

            SampleCurve(ref curvePoints, ref curveNormals, curve, cover);

            // Must run after sampling and before the segment loop, because the loop copies the
            // adjusted vertices.
            if (adjustEnds)
            {
                AdjustEnds(ref curvePoints, ref curveNormals, curve, divisions.Length);
            }

            index = 0;
            for (segment = 1; segment < divisions.Length + 1; segment++)
            {
                index++;
                arrays.CopyPoint(points, index, curvePoints, segment);
                arrays.CopyPoint(normals, index, curveNormals, segment);

                // For a closed curve, DivideSegment takes the last segment's end from sampled
                // point 1.
                DivideSegment(ref segmentPoints, ref segmentNormals, curvePoints, curve, divisions[segment - 1], segment, cover);

                for (k = 1; k <= divisions[segment - 1] - 2; k++)
                {
                    index++;
                    arrays.CopyPoint(points, index, segmentPoints, k);
                    arrays.CopyPoint(normals, index, segmentNormals, k);
                }
            }

            if (!curve.IsClosed && !adjustEnds)
            {
                index++;
                arrays.CopyPoint(points, index, curvePoints, curve.PointCount);
                arrays.CopyPoint(normals, index, curveNormals, curve.PointCount);
            }

            return index;
        }

        /// <summary>
        /// Replaces sampled point 1 with the sampled vertex segmentCount + 1 and moves it along its
        /// normal. It then writes the result back to vertex segmentCount + 1. Vertex PointCount -
        /// segmentCount is moved in the same way. The shift is the difference that using EndOffset
        /// instead of InnerOffset makes to the extension term of SampleCurveFull's offset. For
        /// example, EndOffset 0.1, InnerOffset 0 and a right angle (halfSine 0.7071) give 0.1 *
        /// 0.2929 / 1.4142, about 0.0207.
        /// </summary>
        private void AdjustEnds(ref double[] points, ref double[] normals, CurveSpec curve, int segmentCount)
        {
            int last = curve.PointCount - segmentCount;
            arrays.CopyPoint(points, 1, points, segmentCount + 1);
            arrays.CopyPoint(normals, 1, normals, segmentCount + 1);

            double[] toNext = vectorMath.Subtract(arrays.GetPoint(curve.Points, segmentCount + 1), arrays.GetPoint(curve.Points, segmentCount + 2));
            double[] toPrevious = vectorMath.Subtract(arrays.GetPoint(curve.Points, segmentCount + 1), arrays.GetPoint(curve.Points, segmentCount));
            double halfSine = Math.Sin(vectorMath.AngleBetween(toNext, toPrevious) / 2);

            // A zero half-angle sine would divide by zero, so in that case the vertex keeps its
            // sampled position.
            if (halfSine != 0)
            {
                double[] shift = vectorMath.Scale(arrays.GetPoint(normals, 1), (curve.EndOffset - curve.InnerOffset) * (1 - halfSine) / (2 * halfSine));
                arrays.CopyPoint(points, 1, vectorMath.Add(arrays.GetPoint(points, 1), shift), 1);
            }
            arrays.CopyPoint(points, segmentCount + 1, points, 1);
            arrays.CopyPoint(normals, segmentCount + 1, normals, 1);

            // Same shift for the vertex at index last, using its neighbours last - 1 and last + 1
            // on the raw curve.
            toNext = vectorMath.Subtract(arrays.GetPoint(curve.Points, last + 0), arrays.GetPoint(curve.Points, last + 1));
            toPrevious = vectorMath.Subtract(arrays.GetPoint(curve.Points, last + 0), arrays.GetPoint(curve.Points, last - 1));
            halfSine = Math.Sin(vectorMath.AngleBetween(toNext, toPrevious) / 2);

            if (halfSine != 0)
            {
                double[] shift = vectorMath.Scale(arrays.GetPoint(normals, last), (curve.EndOffset - curve.InnerOffset) * (1 - halfSine) / (2 * halfSine));
                arrays.CopyPoint(points, last, vectorMath.Add(arrays.GetPoint(points, last), shift), 1);
            }
        }

        /// <summary>
        /// Fills points with count - 2 points spaced evenly between the offset ends of curve
        /// segment segment. All of them share the segment's side normal. If count is below 2 the
        /// method returns before writing, so the ref arrays keep their old contents. Callers
        /// therefore read at most count - 2 points. For example, count 5 on an edge of length 1.0
        /// gives three points at 0.25, 0.5 and 0.75.
        /// </summary>
        private void DivideSegment(ref double[] points, ref double[] normals, double[] curvePoints, CurveSpec curve, int count, int segment, double cover)
        {
            double[] start = arrays.GetPoint(curve.Points, segment);
            double[] end = arrays.GetPoint(curve.Points, segment + 1);
            double[] direction = vectorMath.Normalize(vectorMath.Subtract(start, end));
            double[] normal = vectorMath.Perpendicular2D(direction);

            // Moves both raw vertices sideways by half of Width plus cover. This is the same
            // sideways distance SampleCurveFull uses at a straight vertex and at open ends.
            start = vectorMath.Add(start, vectorMath.Scale(normal, 0.5 * (curve.Width + cover)));
            end = vectorMath.Add(end, vectorMath.Scale(normal, 0.5 * (curve.Width + cover)));

            if (count < 2)
            {
                return;
            }

            count -= 2;

            points = new double[3 * count];
            normals = new double[3 * count];

            // The sampled vertex may sit off this edge line, because it was moved along a
            // bisector. Only the gap's component along the edge is applied to start, so the
            // spacing begins level with the sampled vertex.
            double[] offset = vectorMath.Subtract(start, arrays.GetPoint(curvePoints, segment));
            double angle;

            if (vectorMath.Magnitude(offset) > 0)
            {
                angle = vectorMath.AngleBetween(direction, offset);
                start = vectorMath.Add(start, vectorMath.Scale(direction, vectorMath.Magnitude(offset) * Math.Cos(angle)));
            }

            // On a closed curve the last segment's end is sampled point 1; segment * 3 equal to
            // the array length means this is that last segment.
            offset = vectorMath.Subtract(end, arrays.GetPoint(curvePoints, (curve.IsClosed && segment * 3 == curvePoints.Length ? 1 : segment + 1)));

            if (vectorMath.Magnitude(offset) > 0)
            {
                angle = vectorMath.AngleBetween(vectorMath.Scale(direction, -1), offset);
                end = vectorMath.Add(end, vectorMath.Scale(direction, -vectorMath.Magnitude(offset) * Math.Cos(angle)));
            }

            // Dividing by count + 1 leaves equal gaps at both ends, so no interior point lands on
            // a segment end.
            double step = vectorMath.Magnitude(vectorMath.Subtract(start, end)) / (count + 1);

            for (int k = 0; k < count; k++)
            {
                arrays.CopyPoint(points, k + 1, vectorMath.Add(start, vectorMath.Scale(direction, (k + 1) * step)), 1);
                arrays.CopyPoint(normals, k + 1, normal, 1);
            }
        }
        
        /// <summary>
        /// Like DivideSegment, but also returns the row's frame. direction is the unit edge
        /// direction, and origin is the raw start vertex moved sideways by half of Width plus
        /// cover, before the sliding that DivideSegment applies.
        /// </summary>
        private void DivideSegmentWithFrame(ref double[] points, ref double[] normals, ref double[] origin, ref double[] direction, double[] curvePoints, CurveSpec curve, int count, int segment, double cover)
        {
            double[] segmentStart = arrays.GetPoint(curve.Points, segment);
            double[] segmentEnd = arrays.GetPoint(curve.Points, segment + 1);
            double[] segmentDirection = vectorMath.Normalize(vectorMath.Subtract(segmentStart, segmentEnd));
            double[] normal = vectorMath.Perpendicular2D(segmentDirection);

            direction = segmentDirection;
            origin = vectorMath.Add(segmentStart, vectorMath.Scale(normal, 0.5 * (curve.Width + cover)));

            DivideSegment(ref points, ref normals, curvePoints, curve, count, segment, cover);
        }

        /// <summary>
        /// Builds the junction patch from the outer points (1 and 3) of each corner triple,
        /// flattened to z = 0. It emits the four corners in order, and after each of the first
        /// three it adds interior points along the axis between the two triples' middle points. The
        /// array is sized for max(4, count) points, rounded up to even when not crossed. The output
        /// center is corner 1 projected on the axis, and axis is the unit axis direction.
        /// </summary>
        private void BuildJunction(ref double[] points, ref double[] normals, ref double[] center, ref double[] axis, double[] firstPoints, double[] firstNormals, double[] secondPoints, double[] secondNormals, int count)
        {
            double[] corners = new double[12];
            double[] cornerNormals = new double[12];
            arrays.SetPoint(corners, 1, arrays.GetPointX(firstPoints, 1), arrays.GetPointY(firstPoints, 1), 0);
            arrays.SetPoint(corners, 2, arrays.GetPointX(secondPoints, 1), arrays.GetPointY(secondPoints, 1), 0);
            arrays.SetPoint(corners, 3, arrays.GetPointX(firstPoints, 3), arrays.GetPointY(firstPoints, 3), 0);
            arrays.SetPoint(corners, 4, arrays.GetPointX(secondPoints, 3), arrays.GetPointY(secondPoints, 3), 0);

            arrays.CopyPoint(cornerNormals, 1, firstNormals, 1);
            arrays.CopyPoint(cornerNormals, 2, secondNormals, 1);
            arrays.CopyPoint(cornerNormals, 3, firstNormals, 3);
            arrays.CopyPoint(cornerNormals, 4, secondNormals, 3);

            // Compares the distance along the first curve's end with the distance from corner 1
            // across to the second curve. If the first is not longer, corners 2 and 3 are swapped,
            // so that the run goes from the first curve to the second and back.
            bool crossed = vectorMath.Magnitude(vectorMath.Subtract(arrays.GetPoint(corners, 1), arrays.GetPoint(corners, 3))) > vectorMath.Magnitude(vectorMath.Subtract(arrays.GetPoint(corners, 1), arrays.GetPoint(corners, 2)));

            if (!crossed)
            {
                arrays.SwapPoints(corners, 2, 3);
                arrays.SwapPoints(cornerNormals, 2, 3);
            }

            // For example, count 7 when not crossed gives 8 points. Any count below 4 still
            // reserves the four corners.
            points = new double[3 * Math.Max(4, count + (crossed ? 0 : count % 2))];
            normals = new double[3 * Math.Max(4, count + (crossed ? 0 : count % 2))];

            double[] sideLengths = new double[4];
            int[] sideCounts = new int[4] { 0, 0, 0, 0 };
            double spacingFirst = 0, spacingSecond = 0, nextSpacingFirst = 0, nextSpacingSecond = 0, perimeter = 0;
            int side;
            // Only the three sides between corners 1-2, 2-3 and 3-4 are measured. Side 3 keeps
            // length 0 and count 0, so nothing follows the fourth corner.
            for (side = 0; side < 3; side++)
            {
                sideLengths[side] = vectorMath.Magnitude(vectorMath.Subtract(arrays.GetPoint(corners, side + 1), arrays.GetPoint(corners, side + 2)));
                perimeter += sideLengths[side];
            }

            // The four corners take four of the count points, and the rest are spread over the
            // sides.
            count -= 4;

            if (count > 0)
            {
                if (!crossed)
                {
                    // When not crossed, an odd remainder is rounded up and split evenly over sides
                    // 0 and 2. For example, count 9 leaves 5, then 6, so each side gets 3.
                    if (count % 2 > 0)
                    {
                        count++;
                    }
                    sideCounts[0] = count / 2;
                    sideCounts[2] = count - sideCounts[0];
                }
                else
                {
                    // An odd remainder puts one point on side 1. Starting side 1 at -2 lets the
                    // first pass of the loop bring it back to its start value.
                    if (count % 2 > 0)
                    {
                        sideCounts[1] = 1;
                        count--;
                    }
                    sideCounts[1] -= 2;
                    count += 2;

                    // Moves points to side 1 two at a time, one from each of sides 0 and 2. It
                    // stops once the next move would not bring the spacing on sides 0 and 1
                    // closer. For example, with sides 0 and 1 both 1.0 long and 6 points left: the
                    // first pass gives spacings 0.25 and 1, so it goes on. The second gives 1/3
                    // and 1/3; the next move would give 0.5 against 0.2, so it stops at 2, 2 and
                    // 2.
                    do
                    {
                        sideCounts[1] += 2;
                        count -= 2;
                        sideCounts[0] = count / 2;

                        spacingFirst = sideLengths[0] / (sideCounts[0] + 1);
                        spacingSecond = sideLengths[1] / (sideCounts[1] + 1);

                        nextSpacingFirst = count > 1 ? sideLengths[0] / sideCounts[0] : 0;
                        // Once fewer than two points remain, the next spacing is set to the
                        // perimeter against 0. This gap is larger than any real one and ends the
                        // loop.
                        nextSpacingSecond = count > 1 ? sideLengths[1] / (sideCounts[1] + 3) : perimeter;

                    } while (Math.Abs(spacingSecond - spacingFirst) > Math.Abs(nextSpacingSecond - nextSpacingFirst) && count > 1);

                    // Side 2 mirrors side 0, so both long sides carry the same count.
                    sideCounts[2] = sideCounts[0];
                }
            }

            double[] firstMiddle = new double[3] { arrays.GetPointX(firstPoints, 2), arrays.GetPointY(firstPoints, 2), 0 };
            double[] secondMiddle = new double[3] { arrays.GetPointX(secondPoints, 2), arrays.GetPointY(secondPoints, 2), 0 };
            double[] axisDirection = vectorMath.Normalize(vectorMath.Subtract(firstMiddle, secondMiddle));

            axis = arrays.GetPoint(axisDirection, 1);
            center = vectorMath.ProjectOnto(arrays.GetPoint(corners, 1), firstMiddle, axisDirection);

            int index = 1;
            for (int corner = 0; corner < 4; corner++)
            {
                arrays.CopyPoint(points, index, corners, corner + 1);
                arrays.CopyPoint(normals, index++, cornerNormals, corner + 1);

                // Interior points lie on the axis line, not on the side itself. They start at the
                // corner's projection and step by the side length divided by its count plus one.
                double[] projected = vectorMath.ProjectOnto(arrays.GetPoint(corners, corner + 1), firstMiddle, axisDirection);
                double spacing = sideLengths[corner] / (sideCounts[corner] + 1);

                int k = 0;
                if (sideCounts[corner] > 0)
                {
                    for (k = 0; k < sideCounts[corner]; k++)
                    {
                        arrays.CopyPoint(points, index, vectorMath.Add(projected, vectorMath.Scale(axisDirection, (k + 1) * spacing)), 1);
                        // Every interior point takes the first triple's middle normal.
                        arrays.CopyPoint(normals, index++, firstNormals, 2);
                    }
                }
            }
        }
        
        /// <summary>
        /// Calls BuildJunction, and when the corners are not crossed it also reports which point
        /// should be left out. The crossed test matches BuildJunction's, and only three corners are
        /// needed for it. When not crossed, the count is made even and skipped holds count / 2 - 1;
        /// for example, 9 becomes 10, giving skipped {4}. When crossed, skipped is left as it was.
        /// </summary>
        private void BuildJunctionWithSkips(ref double[] points, ref double[] normals, ref double[] center, ref double[] axis, double[] firstPoints, double[] firstNormals, double[] secondPoints, double[] secondNormals, int count, ref int[] skipped)
        {
            double[] corners = new double[9];
            arrays.SetPoint(corners, 1, arrays.GetPointX(firstPoints, 1), arrays.GetPointY(firstPoints, 1), 0);
            arrays.SetPoint(corners, 2, arrays.GetPointX(secondPoints, 1), arrays.GetPointY(secondPoints, 1), 0);
            arrays.SetPoint(corners, 3, arrays.GetPointX(firstPoints, 3), arrays.GetPointY(firstPoints, 3), 0);

            bool crossed = vectorMath.Magnitude(vectorMath.Subtract(arrays.GetPoint(corners, 1), arrays.GetPoint(corners, 3))) > vectorMath.Magnitude(vectorMath.Subtract(arrays.GetPoint(corners, 1), arrays.GetPoint(corners, 2)));

            if (!crossed)
            {
                if (count % 2 > 0)
                {
                    count++;
                }
                skipped = new int[1] { count / 2 - 1 };
            }

            BuildJunction(ref points, ref normals, ref center, ref axis, firstPoints, firstNormals, secondPoints, secondNormals, count);
        }
        
        /// <summary>
        /// Same as SampleCurveFull with extendEnds off, so an open curve's two end points get the
        /// square end treatment.
        /// </summary>
        public double[] SampleCurve(ref double[] points, ref double[] normals, CurveSpec curve, double cover)
        {
            return SampleCurveFull(ref points, ref normals, curve, cover, false);
        }

        /// <summary>
        /// Returns one offset point and normal per curve vertex; a closed curve drops its last
        /// stored vertex. toPrevious and toNext are unit vectors from the vertex to its neighbours,
        /// so their sum points into the corner. The method also returns the points array it fills.
        /// </summary>
        public double[] SampleCurveFull(ref double[] points, ref double[] normals, CurveSpec curve, double cover, bool extendEnds)
        {
            int count = curve.IsClosed ? curve.PointCount - 1 : curve.PointCount;

            double[] toPrevious = new double[3];
            double[] toNext = new double[3];
            double[] point, bisector;
            double offset, halfSine, sideOffset;
            bool flushEnd, isEnd;

            points = new double[3 * count];
            normals = new double[3 * count];

            for (int k = 1; k <= count; k++)
            {
                flushEnd = isEnd = false;
                point = arrays.GetPoint(curve.Points, k);

                if (k > 1)
                {
                    toPrevious = vectorMath.Normalize(vectorMath.Subtract(point, arrays.GetPoint(curve.Points, k - 1)));
                }

                if ((k < count) || (k == count && curve.IsClosed))
                {
                    toNext = vectorMath.Normalize(vectorMath.Subtract(point, arrays.GetPoint(curve.Points, k + 1)));
                }

                if (k == 1)
                {
                    isEnd = true;
                    if (curve.IsClosed)
                    {
                        // A closed curve's first vertex takes its last counted vertex as the
                        // previous neighbour.
                        toPrevious = vectorMath.Normalize(vectorMath.Subtract(point, arrays.GetPoint(curve.Points, count)));
                    }
                    else
                    {
                        // An open start has no previous neighbour, so a side direction square to
                        // the first edge is used in its place. A StartCondition of 0 marks a flush
                        // start.
                        toPrevious = vectorMath.Perpendicular2D(toNext);
                        if (curve.StartCondition == 0)
                        {
                            flushEnd = true;
                        }
                    }
                }
                if (k == count && !curve.IsClosed)
                {
                    isEnd = true;
                    // The open end's side direction is negated so that it lands on the same side
                    // as the start's and as DivideSegment's offset.
                    toNext = vectorMath.Scale(vectorMath.Perpendicular2D(toPrevious), -1);
                    if (curve.EndCondition == 0)
                    {
                        flushEnd = true;
                    }
                }

                // Inner vertices, all vertices of closed curves, and open ends when extendEnds is
                // set are moved along the corner bisector.
                if (curve.IsClosed || !isEnd || extendEnds)
                {
                    // Ends use EndOffset and inner vertices use InnerOffset as the extension added
                    // beyond the width.
                    double extension = isEnd ? curve.EndOffset : curve.InnerOffset;
                    bisector = vectorMath.Normalize(vectorMath.Add(toPrevious, toNext));
                    halfSine = Math.Sin(vectorMath.AngleBetween(toPrevious, toNext) / 2);
                    // In line with both neighbours the edges cancel; the bar then passes square to
                    // them, on the side an open curve's start takes.
                    if (vectorMath.Magnitude(bisector) == 0)
                    {
                        bisector = vectorMath.Perpendicular2D(toNext);
                    }

                    // Folded-back corners would make the offset blow up, so these use half the
                    // width.
                    if (Math.Abs(halfSine) < 0.001)
                    {
                        offset = curve.Width / 2;
                    }
                    else
                    {
                        // Dividing by twice the half-angle sine turns a sideways distance into a
                        // distance along the bisector. For example, a right angle (halfSine
                        // 0.7071) with Width 0.2 and extension 0 gives 0.1414.
                        offset = (curve.Width + extension * (1 - halfSine)) / (2 * halfSine);
                    }
                    // With extension 0, cover is also divided by halfSine. The point then sits
                    // half of Width plus cover from both edges. In the right-angle example with
                    // cover 0.04 this adds 0.0283, for a total of 0.1697, which is 0.12 / 0.7071.
                    offset += (cover / 2 / (extension == 0 ? halfSine : 1));

                    arrays.CopyPoint(normals, k, bisector, 1);
                    arrays.CopyPoint(points, k, vectorMath.Add(point, vectorMath.Scale(bisector, offset)), 1);
                }
                else
                {
                    // A square open end moves sideways by half of Width plus cover. It also moves
                    // back along the edge by the same amount, or by half of EndOffset more unless
                    // the end is flush.
                    offset = 0.5 * (curve.Width + cover);
                    sideOffset = 0.5 * (flushEnd ? curve.Width + cover : curve.Width + cover + curve.EndOffset);
                    bisector = vectorMath.Add(vectorMath.Scale((k == 1 ? toPrevious : toNext), offset), vectorMath.Scale((k == 1 ? toNext : toPrevious), sideOffset));
                    // The end's normal is its side direction, not a bisector.
                    arrays.CopyPoint(normals, k, (k == 1 ? toPrevious : toNext), 1);
                    arrays.CopyPoint(points, k, vectorMath.Add(point, bisector), 1);
                }
            }

            return points;
        }
        
        /// <summary>
        /// Same as BuildGridFull without end adjustment.
        /// </summary>
        public int BuildGrid(ref double[][] points, ref double[][] normals, ref double[][] origins, ref double[][] directions, CurveSpec curve, int[] divisions, double cover)
        {
            return BuildGridFull(ref points, ref normals, ref origins, ref directions, curve, divisions, cover, false);
        }

        /// <summary>
        /// Gives each curve segment its own row: the start vertex, divisions - 2 interior points,
        /// then the end vertex. It also returns each row's frame from DivideSegmentWithFrame. A row
        /// of n divisions holds exactly n points, so the total returned is the sum of divisions.
        /// </summary>
        public int BuildGridFull(ref double[][] points, ref double[][] normals, ref double[][] origins, ref double[][] directions, CurveSpec curve, int[] divisions, double cover, bool adjustEnds)
        {
            double[] curvePoints = null;
            double[] segmentPoints = null;
            double[] curveNormals = null;
            double[] segmentNormals = null;
            int segment, k, index;
            int total = 0;
            
            points = new double[divisions.Length][];
            normals = new double[divisions.Length][];
            origins = new double[divisions.Length][];
            directions = new double[divisions.Length][];

            SampleCurve(ref curvePoints, ref curveNormals, curve, cover);

            if (adjustEnds)
            {
                AdjustEnds(ref curvePoints, ref curveNormals, curve, divisions.Length);
            }

            for (segment = 0; segment < points.Length; segment++)
            {
                index = 0;
                total += divisions[segment];

                points[segment] = new double[3 * divisions[segment]];
                normals[segment] = new double[3 * divisions[segment]];

                index++;
                arrays.CopyPoint(points[segment], index, curvePoints, segment + 1);

                arrays.CopyPoint(normals[segment], index, curveNormals, segment + 1);

                DivideSegmentWithFrame(ref segmentPoints, ref segmentNormals, ref origins[segment], ref directions[segment], curvePoints, curve, divisions[segment], segment + 1, cover);

                for (k = 1; k < divisions[segment] - 1; k++)
                {
                    index++;

                    arrays.CopyPoint(points[segment], index, segmentPoints, k);

                    arrays.CopyPoint(normals[segment], index, segmentNormals, k);
                }
                index++;

                // The last segment of a closed curve ends at sampled point 1.
                arrays.CopyPoint(points[segment], index, curvePoints, segment == (points.Length - 1) && curve.IsClosed ? 1 : segment + 2);
                arrays.CopyPoint(normals[segment], index, curveNormals, segment == (points.Length - 1) && curve.IsClosed ? 1 : segment + 2);
            }

            return total;
        }

        /// <summary>
        /// Row-per-segment version of BuildMesh. The two junction rows come from
        /// BuildJunctionWithSkips, whose centre and axis fill those rows' origins and directions.
        /// Their skip index is stored for the row. All other rows come from the inner segments of
        /// curves[1] and curves[0]. Rows and the Silver end rules match BuildMesh, and the total
        /// returned counts every point written.
        /// </summary>
        public int BuildBranchedGrid(ref double[][] points, ref double[][] normals, ref double[][] origins, ref double[][] directions, ref int[][] skipped, CurveSpec[] curves, Tier tier, int[] divisions, int[] junctions, double cover)
        {
            double[] firstPoints = null;
            double[] secondPoints = null;
            double[] firstNormals = null;
            double[] secondNormals = null;
            double[] curvePoints = null;
            double[] segmentPoints = null;
            double[] curveNormals = null;
            double[] segmentNormals = null;
            int segment, k, first, last, row;
            int total = 0, index;
            bool isSilver = tier == Tier.Silver;

            points = new double[divisions.Length][];
            normals = new double[divisions.Length][];
            origins = new double[divisions.Length][];
            directions = new double[divisions.Length][];
            skipped = new int[divisions.Length][];
            
            GetJunctionCorners(curves, junctions, 1, isSilver, cover, ref firstPoints, ref firstNormals, ref secondPoints, ref secondNormals);
            BuildJunctionWithSkips(ref points[junctions[0] - 1], ref normals[junctions[0] - 1], ref origins[junctions[0] - 1], ref directions[junctions[0] - 1], firstPoints, firstNormals, secondPoints, secondNormals, divisions[junctions[0] - 1], ref skipped[junctions[0] - 1]);
            // Junction rows add their actual point count, which may exceed their divisions entry.
            total += points[junctions[0] - 1].Length / 3;

            SampleCurve(ref curvePoints, ref curveNormals, curves[1], cover);

            for (segment = 2; segment < curves[1].PointCount - (isSilver ? 2 : 1); segment++)
            {
                // Segment 2 of curves[1] fills the 1-based row junctions[0] + 1, the row right
                // after junction 1.
                row = junctions[0] + segment - 1;

                index = 0;
                DivideSegmentWithFrame(ref segmentPoints, ref segmentNormals, ref origins[row - 1], ref directions[row - 1], curvePoints, curves[1], divisions[row - 1], segment, cover);
                points[row - 1] = new double[3 * divisions[row - 1]];
                normals[row - 1] = new double[3 * divisions[row - 1]];
                total += divisions[row - 1];

                index++;

                arrays.CopyPoint(points[row - 1], index, curvePoints, segment);
                arrays.CopyPoint(normals[row - 1], index, curveNormals, segment);

                for (k = 1; k < divisions[row - 1] - 1; k++)
                {
                    index++;

                    arrays.CopyPoint(points[row - 1], index, segmentPoints, k);
                    arrays.CopyPoint(normals[row - 1], index, segmentNormals, k);
                }

                index++;

                arrays.CopyPoint(points[row - 1], index, curvePoints, segment + 1);
                arrays.CopyPoint(normals[row - 1], index, curveNormals, segment + 1);
            }

            GetJunctionCorners(curves, junctions, 2, isSilver, cover, ref firstPoints, ref firstNormals, ref secondPoints, ref secondNormals);
            BuildJunctionWithSkips(ref points[junctions[1] - 1], ref normals[junctions[1] - 1], ref origins[junctions[1] - 1], ref directions[junctions[1] - 1], firstPoints, firstNormals, secondPoints, secondNormals, divisions[junctions[1] - 1], ref skipped[junctions[1] - 1]);
            total += points[junctions[1] - 1].Length / 3;

            first = isSilver ? 4 : 2;
            last = isSilver ? curves[0].PointCount : curves[0].PointCount - 1;

            SampleCurve(ref curvePoints, ref curveNormals, curves[0], cover);

            for (segment = first; segment < last; segment++)
            {
                // Gives the same row as BuildMesh's division index for both tiers. For example,
                // with 8 rows, junctions[1] = 7 and first = 2, segment 2 fills row 8 and segment 3
                // wraps to row 1.
                row = junctions[1] + segment - first + 1;
                row = row > divisions.Length ? row - divisions.Length : row;

                index = 0;
                DivideSegmentWithFrame(ref segmentPoints, ref segmentNormals, ref origins[row - 1], ref directions[row - 1], curvePoints, curves[0], divisions[row - 1], segment, cover);
                points[row - 1] = new double[3 * divisions[row - 1]];
                normals[row - 1] = new double[3 * divisions[row - 1]];
                total += divisions[row - 1];

                index++;

                arrays.CopyPoint(points[row - 1], index, curvePoints, segment);
                arrays.CopyPoint(normals[row - 1], index, curveNormals, segment);

                for (k = 1; k < divisions[row - 1] - 1; k++)
                {
                    index++;

                    arrays.CopyPoint(points[row - 1], index, segmentPoints, k);
                    arrays.CopyPoint(normals[row - 1], index, segmentNormals, k);
                }

                index++;

                // When the segment is the last sampled vertex, the row closes on sampled point 1.
                arrays.CopyPoint(points[row - 1], index, curvePoints, segment == curvePoints.Length / 3 ? 1 : segment + 1);
                arrays.CopyPoint(normals[row - 1], index, curveNormals, segment == curveNormals.Length / 3 ? 1 : segment + 1);
            }

            return total;
        }

        /// <summary>
        /// For each row with a positive count, projects every polyline segment's two endpoints
        /// using ProjectOnto with origin and direction. It appends counts[row] evenly spaced points
        /// between them, leaving out segments listed in skipped. All rows use the same polyline and
        /// differ only in how many points each segment gets. Rows with a count of 0 stay null.
        /// Every normal is the side direction of direction.
        /// </summary>
        public void BuildSampledPoints(ref double[][] points, ref double[][] normals, double[] origin, double[] direction, int[] counts, double[] polyline, int[] skipped)
        {
            int pointCount = polyline.Length / 3;
            double[] current, step, normal;
            normal = vectorMath.Perpendicular2D(direction);
            bool skip;

            points = new double[counts.Length][];
            normals = new double[counts.Length][];

            for (int row = 0; row < counts.Length; row++)
            {
                if (counts[row] > 0)
                {
                    for (int segment = 0; segment < pointCount - 1; segment++)
                    {
                        skip = false;
                        if (skipped != null)
                        {
                            // skipped holds 0-based segment indices; a null array skips nothing.
                            for (int k = 0; k < skipped.Length && !skip; k++)
                            {
                                if (segment == skipped[k])
                                {
                                    skip = true;
                                }
                            }
                        }
                        if (!skip)
                        {
                            current = vectorMath.ProjectOnto(arrays.GetPoint(polyline, segment + 1), origin, direction);
                            step = vectorMath.ProjectOnto(arrays.GetPoint(polyline, segment + 2), origin, direction);

                            step = vectorMath.Subtract(current, step);
                            // Splitting into counts + 1 steps keeps both projected endpoints out.
                            // For example, a count of 3 puts points at one, two and three quarters
                            // of the way along.
                            step = vectorMath.Scale(step, 1 / (counts[row] + 1d));

                            for (int j = 0; j < counts[row]; j++)
                            {
                                // Each point is the previous one plus one step, so the first
                                // appended point is one step past the projected start.
                                current = vectorMath.Add(current, step);

                                points[row] = arrays.ConcatPoints(points[row], current);
                                normals[row] = arrays.ConcatPoints(normals[row], normal);
                            }
                        }
                    }
                }
            }
        }
    }
}
