/*
 * Turns polylines held in SeriesData into offset sample points with matching unit normals, stored
 * as flat x,y,z triples and addressed through TripleArrayMath by 1-based vector position.
 * ComputeNormalsFull offsets each vertex, and InteriorPoints spaces points along each offset
 * segment between those vertices. The sample and segment builders then stitch vertices and
 * interior points into one flat path or into one array per division. For two-curve shapes,
 * BuildJunction and CornerPoints produce the points where the curves meet, and BuildPath and
 * BuildMultiPath walk the first junction, curves[1], the second junction and then curves[0],
 * mapping each piece to its divisions entry. GenerateRing and FillOffsets stand alone and call no
 * other method here.
 */
using System;
using System.Collections.Generic;
using Arrays;

namespace Geometry.Curves
{
    class CurveBuilder
    {
        /// <summary>
        /// Both helpers are static, so every instance and every call shares the same two objects.
        /// </summary>
        static VectorMath vectorMath = new VectorMath();
        static TripleArrayMath arrayMath = new TripleArrayMath();

        public CurveBuilder()
        {

        }

        /// <summary>
        /// Places count points evenly on a circle around center, starting from startDirection, at
        /// distance radius - cover - diameter/2. Each normal points back toward center, as the
        /// negated radial direction, and reverse turns the other way. Both ref arrays are replaced
        /// with new 3*count arrays and count is returned. Example: radius 100, cover 20, diameter
        /// 10 and count 4 give points 75 from center, one every 90 degrees.
        /// </summary>
        public int GenerateRing(ref double[] points, ref double[] normals, double[] center, double[] startDirection, double radius, double cover,
            int count, double diameter, bool reverse)
        {
            points = new double[3 * count];
            normals = new double[3 * count];
            // step is the angle between neighbouring points, e.g. π/2 for count 4. With count 0
            // the loop runs zero times and both arrays are empty.
            double step = 2 * Math.PI / count, x, y;
            double z = 0;
            double[] radial = vectorMath.Normalize(startDirection);
            double[] point = new double[3];
            double direction = reverse ? -1 : 1;
            // x and y are read once from the normalized start direction, so each pass rotates that
            // original vector by index*step rather than turning the previous result further. The
            // output lies in the XY plane with z set to 0.
            x = arrayMath.GetX(radial, 1);
            y = arrayMath.GetY(radial, 1);
            for (int index = 0; index < count; index++)
            {
                // Plain 2D rotation by angle index*step, with the angle negated when reverse is
                // set.
                arrayMath.SetVector(radial, 1, Math.Cos(index * direction * step) * x - Math.Sin(index * direction * step) * y,
                    Math.Sin(index * direction * step) * x + Math.Cos(index * direction * step) * y, z);
                point = vectorMath.Add(center, vectorMath.Scale(radial, radius - cover - diameter / 2));
                // The slot is index+1 because vector positions start at 1, matching arrays of
                // 3*count doubles filled for index 0..count-1.
                arrayMath.CopyVector(points, index + 1, point, 1);
                arrayMath.CopyVector(normals, index + 1, vectorMath.Scale(radial, -1), 1);
            }
            return count;
        }

        /// <summary>
        /// Joins two curves into one flat path in this order: the first junction corner, the offset
        /// vertices and interior points of curves[1], the second junction corner, then those of
        /// curves[0]. junctions holds two 1-based division numbers for the corner pieces. Each
        /// straight segment takes its interior count from the divisions entry that follows its
        /// junction. Returns the number of vectors, and points and normals receive fresh copies.
        /// </summary>
        public int BuildPath(ref double[] points, ref double[] normals, SeriesData[] curves, BarShapeKind shape, int[] divisions,
            int[] junctions, double diameter)
        {
            double[] pointsA = null, pointsB = null, normalsA = null, normalsB = null, allPoints = null, allNormals = null, cornerPoints = null;
            double[] cornerNormals = null, cornerOrigin = null, cornerDirection = null, curvePoints = null, curveNormals = null, innerPoints = null, innerNormals = null;
            int index, inner, start, end, division;
            // A closed shape selects different vertex ranges in BuildJunction and shifts the
            // bounds of both loops below.
            bool closed = shape == BarShapeKind.Closed;
            BuildJunction(curves, junctions, 1, closed, diameter, ref pointsA, ref normalsA, ref pointsB, ref normalsB);
            CornerPoints(ref cornerPoints, ref cornerNormals, ref cornerOrigin, ref cornerDirection, pointsA, normalsA, pointsB, normalsB, divisions[junctions[0] - 1]);
            // CloneVectors gets a count one less than the corner's vector count, so one corner
            // vector is left out before the vertices of curves[1] follow.
            allPoints = arrayMath.Concatenate(allPoints, arrayMath.CloneVectors(cornerPoints, cornerPoints.Length / 3 - 1));
            allNormals = arrayMath.Concatenate(allNormals, arrayMath.CloneVectors(cornerNormals, cornerNormals.Length / 3 - 1));
            // curvePoints and curveNormals are overwritten for curves[0] later, so this fill must
            // come before the curves[1] loop.
            ComputeNormals(ref curvePoints, ref curveNormals, curves[1], diameter);
            // Vertex 1 belongs to the first junction, and the last vertex (the last two when
            // closed) belongs to the second, so only the vertices between them are emitted here.
            for (index = 2; index < curves[1].Count - (closed ? 2 : 1); index++)
            {
                allPoints = arrayMath.Concatenate(allPoints, arrayMath.GetVector(curvePoints, index));
                allNormals = arrayMath.Concatenate(allNormals, arrayMath.GetVector(curveNormals, index));
                // The index junctions[0]-2+index maps vertex 2 to the entry just after the first
                // junction. With junctions[0] = 3, index 2 reads divisions[3], i.e. division 4.
                // Each segment adds divisions-2 interior points, so a division of 2 or less adds
                // none.
                InteriorPoints(ref innerPoints, ref innerNormals, curvePoints, curves[1], divisions[junctions[0] - 2 + index], index, diameter);
                for (inner = 1; inner <= divisions[junctions[0] - 2 + index] - 2; inner++)
                {
                    allPoints = arrayMath.Concatenate(allPoints, arrayMath.GetVector(innerPoints, inner));
                    allNormals = arrayMath.Concatenate(allNormals, arrayMath.GetVector(innerNormals, inner));
                }
            }

            // BuildJunction swaps A and B for side 2, so in both calls A is the curve the path
            // arrives from.
            BuildJunction(curves, junctions, 2, closed, diameter, ref pointsA, ref normalsA, ref pointsB, ref normalsB);
            CornerPoints(ref cornerPoints, ref cornerNormals, ref cornerOrigin, ref cornerDirection, pointsA, normalsA, pointsB, normalsB, divisions[junctions[1] - 1]);
            allPoints = arrayMath.Concatenate(allPoints, arrayMath.CloneVectors(cornerPoints, cornerPoints.Length / 3 - 1));
            allNormals = arrayMath.Concatenate(allNormals, arrayMath.CloneVectors(cornerNormals, cornerNormals.Length / 3 - 1));

            // Open curves[0] runs over vertices 2 to Count-2. Closed starts at 4, because vertices
            // 1 to 4 feed the two junction ranges, and ends at Count-1.
            start = closed ? 4 : 2;
            end = closed ? curves[0].Count : curves[0].Count - 1;
            ComputeNormals(ref curvePoints, ref curveNormals, curves[0], diameter);
            for (index = start; index < end; index++)
            {
                allPoints = arrayMath.Concatenate(allPoints, arrayMath.GetVector(curvePoints, index));
                allNormals = arrayMath.Concatenate(allNormals, arrayMath.GetVector(curveNormals, index));
                // The division number continues after the second junction. For an open shape,
                // junctions[1] = 5 and index 2 give 6. For a closed shape 3 is subtracted because
                // the loop starts at 4, so the first value is again junctions[1]+1.
                division = junctions[1] + index - (closed ? 3 : 1);
                // Numbers past the last division wrap back to the start, e.g. with 6 divisions 7
                // becomes 1. Only one wrap is applied.
                if (division > divisions.Length) { division = division - divisions.Length; }
                InteriorPoints(ref innerPoints, ref innerNormals, curvePoints, curves[0], divisions[division - 1], index, diameter);
                for (inner = 1; inner <= divisions[division - 1] - 2; inner++)
                {
                    allPoints = arrayMath.Concatenate(allPoints, arrayMath.GetVector(innerPoints, inner));
                    allNormals = arrayMath.Concatenate(allNormals, arrayMath.GetVector(innerNormals, inner));
                }
            }
            // New arrays sized to the accumulated data replace whatever the caller passed in.
            points = new double[allPoints.Length];
            allPoints.CopyTo(points, 0);
            normals = new double[allNormals.Length];
            allNormals.CopyTo(normals, 0);

            return allPoints.Length / 3;
        }

        /// <summary>
        /// Builds, for one junction, a three-point offset polyline on each curve: two offset
        /// vertices at that curve's junction end plus one interior point between them. side 1 uses
        /// the last two vertices of curves[0] (vertices 1-2 when closed) and the first two of
        /// curves[1]. side 2 uses vertices 1-2 of curves[0] (3-4 when closed) and the last two of
        /// curves[1] (one earlier when closed). Both curves' offsets are recomputed on every call.
        /// </summary>
        private void BuildJunction(SeriesData[] curves, int[] junctions, int side, bool closed, double diameter,
            ref double[] pointsA, ref double[] normalsA, ref double[] pointsB, ref double[] normalsB)
        {
            double[][] curvePoints = new double[2][], curveNormals = new double[2][], rangePoints = new double[2][], rangeNormals = new double[2][];
            double[][] innerPoints = new double[2][], innerNormals = new double[2][];
            int[][] ranges = new int[2][];
            for (int index = 0; index < 2; index++)
            {
                ComputeNormals(ref curvePoints[index], ref curveNormals[index], curves[index], diameter);

            }
            switch (side)
            {
                case 1:
                    ranges[0] = !closed ? ranges[0] = new int[] { curves[0].Count - 1, curves[0].Count } : ranges[0] = new int[] { 1, 2 };
                    ranges[1] = new int[] { 1, 2 };
                    break;
                case 2:
                    ranges[0] = !closed ? ranges[0] = new int[] { 1, 2 } : ranges[0] = new int[] { 3, 4 };
                    ranges[1] = new int[] { curves[1].Count - (closed ? 2 : 1), curves[1].Count - (closed ? 1 : 0) };
                    break;
            }
            for (int index = 0; index < 2; index++)
            {
                rangePoints[index] = arrayMath.GetRange(curvePoints[index], ranges[index][0], ranges[index][1]);
                rangeNormals[index] = arrayMath.GetRange(curveNormals[index], ranges[index][0], ranges[index][1]);
                // A count of 3 makes InteriorPoints return exactly one point, trimmed between the
                // two range vertices.
                InteriorPoints(ref innerPoints[index], ref innerNormals[index], curvePoints[index], curves[index], 3, ranges[index][0], diameter);
            }
            WrapWithEnds(ref pointsA, innerPoints[0], rangePoints[0], ref normalsA, innerNormals[0], rangeNormals[0]);
            WrapWithEnds(ref pointsB, innerPoints[1], rangePoints[1], ref normalsB, innerNormals[1], rangeNormals[1]);
            // After this swap pointsA and normalsA hold curves[1] for side 2, as the path arrives
            // from curves[1] there. The 9-double buffer matches the three vectors WrapWithEnds
            // produces.
            if (side == 2)
            {
                double[] buffer = new double[9];
                pointsA.CopyTo(buffer, 0);
                pointsB.CopyTo(pointsA, 0);
                buffer.CopyTo(pointsB, 0);
                normalsA.CopyTo(buffer, 0);
                normalsB.CopyTo(normalsA, 0);
                buffer.CopyTo(normalsB, 0);
            }
        }

        /// <summary>
        /// Lays out endPoints' first vector, then all of innerPoints, then endPoints' second
        /// vector, and builds normals the same way. With one inner point and two end vectors the
        /// result is 9 doubles. Vectors 1 and 3 are then the ends and vector 2 the middle, which
        /// CornerPoints relies on.
        /// </summary>
        private void WrapWithEnds(ref double[] points, double[] innerPoints, double[] endPoints, ref double[] normals, double[] innerNormals, double[] endNormals)
        {
            points = new double[innerPoints.Length + endPoints.Length];
            normals = new double[innerNormals.Length + endNormals.Length];
            arrayMath.CopyVector(points, 1, endPoints, 1);
            for (int i = 0; i < innerPoints.Length; i++) points[i + 3] = innerPoints[i];
            arrayMath.CopyVector(points, points.Length / 3, endPoints, 2);
            arrayMath.CopyVector(normals, 1, endNormals, 1);
            for (int i = 0; i < innerNormals.Length; i++) normals[i + 3] = innerNormals[i];
            arrayMath.CopyVector(normals, normals.Length / 3, endNormals, 2);
        }

        /// <summary>
        /// SamplePathFull without the corner adjustment.
        /// </summary>
        public int SamplePath(ref double[] points, ref double[] normals, SeriesData curve, int[] divisions, double diameter)
        {
            return SamplePathFull(ref points, ref normals, curve, divisions, diameter, false);
        }

        /// <summary>
        /// Samples one curve into a single flat path: each offset vertex followed by divisions-2
        /// evenly spaced interior points of the segment after it, one segment per divisions entry.
        /// An open curve (IsSorted false) also gets its last vertex appended unless closeCorners is
        /// set. Returns the number of vectors written.
        /// </summary>
        public int SamplePathFull(ref double[] points, ref double[] normals, SeriesData curve, int[] divisions, double diameter, 
            bool closeCorners)
        {
            double[] curvePoints = null, innerPoints = null, curveNormals = null, innerNormals = null;
            int total = 0;
            // Each segment contributes its start vertex plus divisions-2 interior points, i.e.
            // divisions-1 vectors. Divisions {4, 3} on an open curve give 3 + 2 + 1 = 6 with the
            // closing vertex.
            for (int index = 0; index < divisions.Length; index++)
            {
                total += divisions[index] - 1;

            }
            if (!curve.IsSorted && !closeCorners) total += 1;
            points = new double[3 * total];
            normals = new double[3 * total];
            ComputeNormals(ref curvePoints, ref curveNormals, curve, diameter);
            if (closeCorners)
            {
                // The vertices are adjusted before sampling, so the interior points are trimmed
                // against the adjusted positions.
                AdjustEnds(ref curvePoints, ref curveNormals, curve, divisions.Length);
            }
            int inner, position;
            position = 0;
            for (int index = 1; index < divisions.Length + 1; index++)
            {
                position++;
                arrayMath.CopyVector(points, position, curvePoints, index);
                arrayMath.CopyVector(normals, position, curveNormals, index);
                InteriorPoints(ref innerPoints, ref innerNormals, curvePoints, curve, divisions[index - 1], index, diameter);
                for (inner = 1; inner <= divisions[index - 1] - 2; inner++)
                {
                    position++;
                    arrayMath.CopyVector(points, position, innerPoints, inner);
                    arrayMath.CopyVector(normals, position, innerNormals, inner);
                }
            }
            // The last offset vertex sits at curve.Count, because ComputeNormalsFull keeps all
            // Count vertices when IsSorted is false.
            if (!curve.IsSorted && !closeCorners)
            {
                position++;
                arrayMath.CopyVector(points, position, curvePoints, curve.Count);
                arrayMath.CopyVector(normals, position, curveNormals, curve.Count);
            }
            return position;
        }

        /// <summary>
        /// Moves two offset vertices by the extra amount that ComputeNormalsFull's bisector formula
        /// gives when the bend radius is Threshold instead of Limit: (Threshold - Limit)(1 -
        /// s)/(2s), where s is the sine of half the angle at the vertex. The diameter term is left
        /// as it was. count is the number of divisions. Vertex count+1 is copied into vertex 1,
        /// shifted, and copied back, and vertex Count-count is shifted in place.
        /// </summary>
        private void AdjustEnds(ref double[] points, ref double[] normals, SeriesData curve, int count)
        {
            arrayMath.CopyVector(points, 1, points, count + 1);
            arrayMath.CopyVector(normals, 1, normals, count + 1);
            int last = curve.Count - count;
            double[] toNext = vectorMath.Delta(arrayMath.GetVector(curve.Values, count + 1), arrayMath.GetVector(curve.Values, count + 2));
            double[] toPrevious = vectorMath.Delta(arrayMath.GetVector(curve.Values, count + 1), arrayMath.GetVector(curve.Values, count));
            double halfSine;
            // This is the angle between the directions to the neighbours of value count+1. A
            // straight run (180°) gives s = 1 and no shift. At 90°, s ≈ 0.707, so Threshold 40 and
            // Limit 20 give 20·0.293/1.414 ≈ 4.14 along the normal.
            halfSine = Math.Sin(vectorMath.Angle(toNext, toPrevious) / 2);
            // s = 0 means both neighbours lie in the same direction and would divide by zero, so
            // the vertex stays where it is.
            if (halfSine != 0)
            {
                double[] shift = vectorMath.Scale(arrayMath.GetVector(normals, 1),
                    (curve.Threshold - curve.Limit) * (1 - halfSine) / (2 * halfSine));
                arrayMath.CopyVector(points, 1, vectorMath.Add(arrayMath.GetVector(points, 1), shift), 1);
            }
            // Writing back keeps vertex count+1 and vertex 1 identical after the shift.
            arrayMath.CopyVector(points, count + 1, points, 1);
            arrayMath.CopyVector(normals, count + 1, normals, 1);
            // The same adjustment is applied at value last = Count - count, using its two
            // neighbours.
            toNext = vectorMath.Delta(arrayMath.GetVector(curve.Values, last), arrayMath.GetVector(curve.Values, last + 1));
            toPrevious = vectorMath.Delta(arrayMath.GetVector(curve.Values, last), arrayMath.GetVector(curve.Values, last - 1));
            halfSine = Math.Sin(vectorMath.Angle(toNext, toPrevious) / 2);
            if (halfSine != 0)
            {
                double[] shift = vectorMath.Scale(arrayMath.GetVector(normals, last),
                    (curve.Threshold - curve.Limit) * (1 - halfSine) / (2 * halfSine));
                arrayMath.CopyVector(points, last, vectorMath.Add(arrayMath.GetVector(points, last), shift), 1);
            }
        }

        /// <summary>
        /// Returns count-2 points spread evenly along one segment's offset line. That line is
        /// values segment and segment+1 shifted by (Tolerance+diameter)/2 along the perpendicular,
        /// and every point gets that perpendicular as its normal. The ends of the run are first
        /// slid along the segment to where cornerPoints' offset vertices project onto it, so the
        /// points stay between the corners. With count below 2 the method returns early and leaves
        /// points and normals as passed.
        /// </summary>
        private void InteriorPoints(ref double[] points, ref double[] normals, double[] cornerPoints, SeriesData curve, int count, int segment, double diameter)
        {
            double[] start = arrayMath.GetVector(curve.Values, segment);
            double[] end = arrayMath.GetVector(curve.Values, segment + 1);
            double[] direction = vectorMath.Normalize(vectorMath.Delta(start, end));
            double[] normal = vectorMath.Perpendicular(direction);
            start = vectorMath.Add(start, vectorMath.Scale(normal, 0.5 * (curve.Tolerance + diameter)));
            end = vectorMath.Add(end, vectorMath.Scale(normal, 0.5 * (curve.Tolerance + diameter)));
            if (count < 2) return;
            count -= 2;
            points = new double[3 * count];
            normals = new double[3 * count];
            // offset runs from the shifted start to the offset vertex. Its projection on
            // direction, |offset|·cos(angle), moves start to the foot of that vertex on the offset
            // line.
            double[] offset = vectorMath.Delta(start, arrayMath.GetVector(cornerPoints, segment));
            double angle;
            if (vectorMath.Length(offset) > 0)
            {
                angle = vectorMath.Angle(direction, offset);
                start = vectorMath.Add(start, vectorMath.Scale(direction, vectorMath.Length(offset) * Math.Cos(angle)));
            }
            // For the last segment of a curve with IsSorted set (segment equals the number of
            // offset vertices), the end vertex is vertex 1, closing the loop.
            offset = vectorMath.Delta(end, arrayMath.GetVector(cornerPoints, curve.IsSorted && (segment * 3 == cornerPoints.Length) ? 1 : segment + 1));
            if (vectorMath.Length(offset) > 0)
            {
                // The angle is taken against -direction, so the projection is measured back from
                // end toward start.
                angle = vectorMath.Angle(vectorMath.Scale(direction, -1), offset);
                end = vectorMath.Add(end, vectorMath.Scale(direction,
                    -vectorMath.Length(offset) * Math.Cos(angle)));
            }
            // count+1 gaps leave both ends out. A run 100 long with count 3 (after the -2) puts
            // points at 25, 50 and 75.
            double spacing = vectorMath.Length(vectorMath.Delta(start, end)) / (count + 1);
            for (int index = 0; index < count; index++)
            {
                arrayMath.CopyVector(points, index + 1, vectorMath.Add(start, vectorMath.Scale(direction, (index + 1) * spacing)), 1);
                arrayMath.CopyVector(normals, index + 1, normal, 1);
            }
        }

        /// <summary>
        /// Same as InteriorPoints, but also returns the segment's unit direction and its offset
        /// start point before trimming. The per-division builders store these in starts and
        /// directions.
        /// </summary>
        private void SegmentPoints(ref double[] points, ref double[] normals, ref double[] start, ref double[] direction,
            double[] cornerPoints, SeriesData curve, int count, int segment, double diameter)
        {
            double[] first = arrayMath.GetVector(curve.Values, segment);
            double[] second = arrayMath.GetVector(curve.Values, segment + 1);
            double[] segmentDirection = vectorMath.Normalize(vectorMath.Delta(first, second));
            double[] normal = vectorMath.Perpendicular(segmentDirection);
            direction = segmentDirection;
            start = vectorMath.Add(first, vectorMath.Scale(normal, 0.5 * (curve.Tolerance + diameter)));
            InteriorPoints(ref points, ref normals, cornerPoints, curve, count, segment, diameter);
        }

        /// <summary>
        /// Builds the points where two junction polylines meet. Four corners come from the end
        /// vectors 1 and 3 of pointsA and pointsB with z set to 0, ordered so that consecutive
        /// corners span gaps. count-4 extra points are spread over those gaps along the axis from
        /// A's middle vector to B's. origin is corner 1 projected on that axis, axisDirection is
        /// the unit axis, and the output always holds at least 4 vectors.
        /// </summary>
        private void CornerPoints(ref double[] points, ref double[] normals, ref double[] origin, ref double[] axisDirection, double[] pointsA,
            double[] normalsA, double[] pointsB, double[] normalsB, int count)
        {
            double[] corners = new double[12];
            double[] cornerNormals = new double[12];
            arrayMath.SetVector(corners, 1, arrayMath.GetX(pointsA, 1), arrayMath.GetY(pointsA, 1), 0);
            arrayMath.SetVector(corners, 2, arrayMath.GetX(pointsB, 1), arrayMath.GetY(pointsB, 1), 0);
            arrayMath.SetVector(corners, 3, arrayMath.GetX(pointsA, 3), arrayMath.GetY(pointsA, 3), 0);
            arrayMath.SetVector(corners, 4, arrayMath.GetX(pointsB, 3), arrayMath.GetY(pointsB, 3), 0);
            arrayMath.CopyVector(cornerNormals, 1, normalsA, 1);
            arrayMath.CopyVector(cornerNormals, 2, normalsB, 1);
            arrayMath.CopyVector(cornerNormals, 3, normalsA, 3);
            arrayMath.CopyVector(cornerNormals, 4, normalsB, 3);
            // The junction is crossed when A's two ends are farther apart than A's first end is
            // from B's first. Otherwise corners 2 and 3 are swapped, giving the order A1, A3, B1,
            // B3 instead of A1, B1, A3, B3.
            bool crossed = vectorMath.Length(vectorMath.Delta(arrayMath.GetVector(corners, 1), arrayMath.GetVector(corners, 3))) >
                vectorMath.Length(vectorMath.Delta(arrayMath.GetVector(corners, 1), arrayMath.GetVector(corners, 2)));
            if (!crossed)
            {
                arrayMath.SwapVectors(corners, 2, 3);
                arrayMath.SwapVectors(cornerNormals, 2, 3);
            }
            // When not crossed the size is count rounded up to even, because the extras are split
            // into two equal halves. It is never below the four corners.
            points = new double[3 * Math.Max(4, count + (crossed ? 0 : count % 2))];
            normals = new double[3 * Math.Max(4, count + (crossed ? 0 : count % 2))];
            double[] lengths = new double[4];
            int[] extra = new int[] { 0, 0, 0, 0 };
            double spacing0, spacing1, nextSpacing0, nextSpacing1, totalLength;
            int index;
            double[] midA, midB, axis;
            double spacing;
            int inner, position;
            double[] projected;
            spacing0 = 0;
            spacing1 = 0;
            nextSpacing0 = 0;
            nextSpacing1 = 0;
            totalLength = 0;
            // Only the three gaps between consecutive corners are measured. lengths[3] and
            // extra[3] stay 0, so nothing follows corner 4.
            for (index = 0; index < 3; index++)
            {
                lengths[index] = vectorMath.Length(vectorMath.Delta(arrayMath.GetVector(corners, index + 1), arrayMath.GetVector(corners, index + 2)));
                totalLength += lengths[index];
            }
            count -= 4;
            if (count > 0)
            {
                if (!crossed)
                {
                    // Not crossed: half of the extras go to the gap after corner 1 and half to the
                    // gap after corner 3, e.g. 5 extras become 3 + 3.
                    if (count % 2 > 0) count++;
                    extra[0] = count / 2;
                    extra[2] = count - extra[0];
                }
                else
                {
                    // Crossed: an odd extra goes to the middle gap. The loop then moves pairs, one
                    // from each outer gap, into the middle gap while that brings the middle
                    // spacing closer to the outer spacing. Both outer gaps end with equal numbers.
                    if (count % 2 > 0)
                    {
                        extra[1] = 1;
                        count--;
                    }
                    extra[1] -= 2;
                    count += 2;
                    // Example: 4 extras with gap lengths 30 and 60. Pass 1 gives outer 2 and
                    // middle 0, with spacings 10 and 60; moving a pair would give 15 and 20, which
                    // is closer, so the loop goes on. Pass 2 gives outer 1 and middle 2, with
                    // spacings 15 and 20; the next move would give 30 and 12, which is worse, so
                    // the result is 1, 2, 1.
                    do
                    {
                        extra[1] += 2;
                        count -= 2;
                        extra[0] = count / 2;
                        spacing0 = lengths[0] / (extra[0] + 1);
                        spacing1 = lengths[1] / (extra[1] + 1);
                        nextSpacing0 = count > 1 ? lengths[0] / extra[0] : 0;
                        nextSpacing1 = count > 1 ? lengths[1] / (extra[1] + 3) : totalLength;
                    } while (Math.Abs(spacing1 - spacing0) > Math.Abs(nextSpacing1 - nextSpacing0) && count > 1);
                    extra[2] = extra[0];
                }
            }
            // The axis runs between the middle vectors of A and B, the interior points
            // WrapWithEnds placed second, flattened to z = 0.
            midA = new double[] { arrayMath.GetX(pointsA, 2), arrayMath.GetY(pointsA, 2), 0 };
            midB = new double[] { arrayMath.GetX(pointsB, 2), arrayMath.GetY(pointsB, 2), 0 };
            axis = vectorMath.Normalize(vectorMath.Delta(midA, midB));
            axisDirection = arrayMath.GetVector(axis, 1);
            origin = vectorMath.ProjectOnLine(arrayMath.GetVector(corners, 1), midA, axis);
            position = 1;
            // Each corner is written followed by its gap's extras. The extras are placed from the
            // corner's projection on the axis in steps of gap length/(extras+1), and all of them
            // take normalsA's middle normal.
            for (index = 0; index < 4; index++)
            {
                arrayMath.CopyVector(points, position, corners, index + 1);
                arrayMath.CopyVector(normals, position++, cornerNormals, index + 1);
                projected = vectorMath.ProjectOnLine(arrayMath.GetVector(corners, index + 1), midA, axis);
                spacing = lengths[index] / (extra[index] + 1);
                if (extra[index] > 0)
                {
                    for (inner = 0; inner < extra[index]; inner++)
                    {
                        arrayMath.CopyVector(points, position,
                            vectorMath.Add(projected, vectorMath.Scale(axis, (inner + 1) * spacing)), 1);
                        arrayMath.CopyVector(normals, position++, normalsA, 2);
                    }
                }
            }
        }

        /// <summary>
        /// Runs CornerPoints. When the junction is not crossed (the same test on three corners),
        /// count is rounded up to even and split is set to count/2 - 1, the zero-based position of
        /// the second corner in the output. For example, count 8 gives corner, 2 extras, corner, so
        /// split is 3. When crossed, split is left as passed.
        /// </summary>
        private void CornerPointsWithSplit(ref double[] points, ref double[] normals, ref double[] origin, ref double[] axisDirection,
            double[] pointsA, double[] normalsA, double[] pointsB, double[] normalsB, int count, ref int[] split)
        {
            double[] corners = new double[9];
            arrayMath.SetVector(corners, 1, arrayMath.GetX(pointsA, 1), arrayMath.GetY(pointsA, 1), 0);
            arrayMath.SetVector(corners, 2, arrayMath.GetX(pointsB, 1), arrayMath.GetY(pointsB, 1), 0);
            arrayMath.SetVector(corners, 3, arrayMath.GetX(pointsA, 3), arrayMath.GetY(pointsA, 3), 0);
            bool crossed = vectorMath.Length(vectorMath.Delta(arrayMath.GetVector(corners, 1), arrayMath.GetVector(corners, 3))) >
                vectorMath.Length(vectorMath.Delta(arrayMath.GetVector(corners, 1), arrayMath.GetVector(corners, 2)));
            if (!crossed)
            {
                if (count % 2 > 0) count++;
                split = new int[] { count / 2 - 1 };
            }
            CornerPoints(ref points, ref normals, ref origin, ref axisDirection, pointsA, normalsA, pointsB, normalsB, count);
        }

        /// <summary>
        /// ComputeNormalsFull with the open-end treatment applied.
        /// </summary>
        public double[] ComputeNormals(ref double[] points, ref double[] normals, SeriesData curve, double diameter)
        {
            return ComputeNormalsFull(ref points, ref normals, curve, diameter, false);
        }

        /// <summary>
        /// Offsets every vertex of the curve by an amount derived from the bend angle, Tolerance,
        /// diameter and a radius: Limit for inner vertices, Threshold for ends. The unit direction
        /// of each offset is stored as its normal. Curves with IsSorted set are treated as loops:
        /// the last value gets no point of its own and neighbours wrap. Both ref arrays are
        /// replaced, and points is also returned.
        /// </summary>
        public double[] ComputeNormalsFull(ref double[] points, ref double[] normals, SeriesData curve, double diameter,
            bool keepEnds)
        {
            // With IsSorted, value Count serves only as the next neighbour of the last point.
            int count = curve.IsSorted ? curve.Count - 1 : curve.Count;
            double[] previous = new double[3], next = new double[3];
            points = new double[3 * count];
            normals = new double[3 * count];
            double[] point, normal;
            double distance, halfSine, sideDistance;
            bool flush, isEnd;
            for (int index = 1; index <= count; index++)
            {
                flush = false; isEnd = false;
                point = arrayMath.GetVector(curve.Values, index);
                // previous and next are unit vectors from the vertex toward its neighbours. At an
                // end, a missing one is kept from the earlier pass or synthesized below.
                if (index > 1) previous = vectorMath.Normalize(vectorMath.Delta(point, arrayMath.GetVector(curve.Values, index - 1)));
                if (index < count || (index == count) && curve.IsSorted)
                    next = vectorMath.Normalize(vectorMath.Delta(point, arrayMath.GetVector(curve.Values, index + 1)));
                // First vertex: a closed curve takes value count as its previous neighbour. An
                // open curve uses a direction perpendicular to the first segment, and Steps == 0
                // marks that end as flush.
                if (index == 1)
                {
                    isEnd = true;
                    if (curve.IsSorted) previous = vectorMath.Normalize(vectorMath.Delta(point, arrayMath.GetVector(curve.Values, count)));
                    else
                    {
                        previous = vectorMath.Perpendicular(next);
                        if (curve.Steps == 0) flush = true;
                    }
                }
                // Last vertex of an open curve: next is the negated perpendicular of the incoming
                // direction, and Pitch == 0 marks the end as flush.
                if ((index == count) && !curve.IsSorted)
                {
                    isEnd = true;
                    if (curve.IsSorted) next = vectorMath.Normalize(vectorMath.Delta(point, arrayMath.GetVector(curve.Values, 1)));
                    else
                    {
                        next = vectorMath.Scale(vectorMath.Perpendicular(previous), -1);
                        if (curve.Pitch == 0) flush = true;
                    }
                }
                // Open ends, unless keepEnds is set, move (Tolerance+diameter)/2 along the
                // synthesized perpendicular. They also move inward along the segment by the same
                // amount plus Threshold/2, unless flush. With Tolerance 2, diameter 10 and
                // Threshold 20 that is 6 sideways and 16 along (6 when flush). Only the
                // perpendicular is stored as the normal.
                if (!curve.IsSorted && isEnd && !keepEnds)
                {
                    distance = 0.5 * (curve.Tolerance + diameter);
                    sideDistance = 0.5 * (flush ? curve.Tolerance + diameter : curve.Tolerance + diameter + curve.Threshold);
                    normal = vectorMath.Add(vectorMath.Scale((index == 1) ? previous : next, distance),
                        vectorMath.Scale((index == 1) ? next : previous, sideDistance));
                    arrayMath.CopyVector(normals, index, (index == 1) ? previous : next, 1);
                    arrayMath.CopyVector(points, index, vectorMath.Add(point, normal), 1);
                }
                else
                {
                    if (curve.IsSorted || !isEnd || keepEnds)
                    {
                        // Inner vertices, and all vertices when closed or keepEnds, are offset
                        // along the bisector of the two neighbour directions. When the directions
                        // cancel on a straight run, a perpendicular is used instead.
                        double radius = isEnd ? curve.Threshold : curve.Limit;
                        double[] bisector = vectorMath.Add(previous, next);
                        normal = vectorMath.Length(bisector) == 0 ? vectorMath.Perpendicular(next) : vectorMath.Normalize(bisector);
                        halfSine = Math.Sin(vectorMath.Angle(previous, next) / 2);
                        // A near-zero half-angle sine (the curve folding back) would blow up the
                        // division, so only half the Tolerance is used. A zero normal then falls
                        // back to -previous.
                        if (Math.Abs(halfSine) < 0.001)
                        {
                            if (vectorMath.Length(normal) == 0) normal = vectorMath.Scale(previous, -1);
                            distance = curve.Tolerance / 2;
                        }
                        else distance = (curve.Tolerance + radius * (1 - halfSine)) / (2 * halfSine);
                        // distance = (Tolerance + r(1 - s))/(2s) + diameter/2, with the diameter
                        // term divided by s when r is 0. At a right angle (s ≈ 0.707) with
                        // Tolerance 2 and diameter 10, r = 20 gives 5.56 + 5 ≈ 10.56 and r = 0
                        // gives 1.41 + 7.07 ≈ 8.49. On a straight run (s = 1) it is Tolerance/2 +
                        // diameter/2.
                        distance += diameter / 2 / ((radius == 0) ? halfSine : 1);
                        arrayMath.CopyVector(normals, index, normal, 1);
                        arrayMath.CopyVector(points, index, vectorMath.Add(point, vectorMath.Scale(normal, distance)), 1);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// BuildAllSegmentsCore without the corner adjustment.
        /// </summary>
        public int BuildAllSegments(ref double[][] points, ref double[][] normals, ref double[][] starts, ref double[][] directions,
            SeriesData curve, int[] divisions, double diameter)
        {
            return BuildAllSegmentsCore(ref points, ref normals, ref starts, ref directions, curve, divisions, diameter, false);
        }

        /// <summary>
        /// Like SamplePathFull, but gives each division its own array: start vertex, divisions-2
        /// interior points, end vertex, so segment i holds divisions[i] vectors. starts and
        /// directions get each segment's untrimmed offset start and unit direction. Returns the sum
        /// of divisions.
        /// </summary>
        public int BuildAllSegmentsCore(ref double[][] points, ref double[][] normals, ref double[][] starts, ref double[][] directions,
            SeriesData curve, int[] divisions, double diameter, bool closeCorners)
        {
            double[] curvePoints = null, innerPoints = null, curveNormals = null, innerNormals = null;
            int total = 0, segment, inner, position;
            points = new double[divisions.Length][];
            normals = new double[divisions.Length][];
            starts = new double[divisions.Length][];
            directions = new double[divisions.Length][];
            ComputeNormals(ref curvePoints, ref curveNormals, curve, diameter);
            if (closeCorners)
            {
                AdjustEnds(ref curvePoints, ref curveNormals, curve, divisions.Length);
            }
            for (segment = 0; segment < points.Length; segment++)
            {
                position = 0;
                total += divisions[segment];
                points[segment] = new double[3 * divisions[segment]];
                normals[segment] = new double[3 * divisions[segment]];
                position++;
                arrayMath.CopyVector(points[segment], position, curvePoints, segment + 1);
                arrayMath.CopyVector(normals[segment], position, curveNormals, segment + 1);
                SegmentPoints(ref innerPoints, ref innerNormals, ref starts[segment], ref directions[segment], curvePoints, curve, divisions[segment], segment + 1, diameter);
                for (inner = 1; inner < divisions[segment] - 1; inner++)
                {
                    position++;
                    arrayMath.CopyVector(points[segment], position, innerPoints, inner);
                    arrayMath.CopyVector(normals[segment], position, innerNormals, inner);
                }
                position++;
                // The last segment of a curve with IsSorted set ends on vertex 1.
                arrayMath.CopyVector(points[segment], position, curvePoints, ((segment == points.Length - 1) & curve.IsSorted) ? 1 : segment + 2);
                arrayMath.CopyVector(normals[segment], position, curveNormals, (segment == points.Length - 1 && curve.IsSorted) ? 1 : segment + 2);
            }
            return total;
        }

        /// <summary>
        /// Per-division form of BuildPath. The two junction slots get corner points from
        /// CornerPointsWithSplit, with origin and axis stored in starts and directions and the
        /// split position in splits. The other slots are filled as in BuildAllSegmentsCore, from
        /// curves[1] and then curves[0]. splits entries stay null except for junctions that are not
        /// crossed. Returns the total vector count.
        /// </summary>
        public int BuildMultiPath(ref double[][] points, ref double[][] normals, ref double[][] starts, ref double[][] directions,
            ref int[][] splits, SeriesData[] curves, BarShapeKind shape, int[] divisions, int[] junctions, double diameter)
        {
            double[] pointsA = null, pointsB = null, normalsA = null, normalsB = null;
            double[] curvePoints = null, innerNormals = null, innerPoints = null, curveNormals = null;
            int index, inner, start, end, slot, total = 0, position;
            bool closed = shape == BarShapeKind.Closed;
            points = new double[divisions.Length][];
            normals = new double[divisions.Length][];
            starts = new double[divisions.Length][];
            directions = new double[divisions.Length][];
            splits = new int[divisions.Length][];
            BuildJunction(curves, junctions, 1, closed, diameter, ref pointsA, ref normalsA, ref pointsB, ref normalsB);
            CornerPointsWithSplit(ref points[junctions[0] - 1], ref normals[junctions[0] - 1], ref starts[junctions[0] - 1], ref directions[junctions[0] - 1], pointsA, normalsA, pointsB, normalsB, divisions[junctions[0] - 1], ref splits[junctions[0] - 1]);
            // A junction slot may hold more vectors than its divisions entry (rounded to even, at
            // least 4), so its actual length is counted.
            total += points[junctions[0] - 1].Length / 3;
            ComputeNormals(ref curvePoints, ref curveNormals, curves[1], diameter);
            for (index = 2; index < curves[1].Count - (closed ? 2 : 1); index++)
            {
                // 0-based slot for this vertex of curves[1]. Vertex 2 lands just after the first
                // junction, as in BuildPath.
                slot = junctions[0] + index - 2;
                position = 0;
                SegmentPoints(ref innerPoints, ref innerNormals, ref starts[slot], ref directions[slot], curvePoints, curves[1], divisions[slot], index, diameter);
                points[slot] = new double[3 * divisions[slot]];
                normals[slot] = new double[3 * divisions[slot]];
                total += divisions[slot];
                position++;
                arrayMath.CopyVector(points[slot], position, curvePoints, index);
                arrayMath.CopyVector(normals[slot], position, curveNormals, index);
                for (inner = 1; inner < divisions[slot] - 1; inner++)
                {
                    position++;
                    arrayMath.CopyVector(points[slot], position, innerPoints, inner);
                    arrayMath.CopyVector(normals[slot], position, innerNormals, inner);
                }
                position++;
                arrayMath.CopyVector(points[slot], position, curvePoints, index + 1);
                arrayMath.CopyVector(normals[slot], position, curveNormals, index + 1);
            }
            BuildJunction(curves, junctions, 2, closed, diameter, ref pointsA, ref normalsA, ref pointsB, ref normalsB);
            CornerPointsWithSplit(ref points[junctions[1] - 1], ref normals[junctions[1] - 1], ref starts[junctions[1] - 1], ref directions[junctions[1] - 1], pointsA, normalsA, pointsB, normalsB, divisions[junctions[1] - 1], ref splits[junctions[1] - 1]);
            total += points[junctions[1] - 1].Length / 3;
            start = closed ? 4 : 2; end = closed ? curves[0].Count : curves[0].Count - 1;
            ComputeNormals(ref curvePoints, ref curveNormals, curves[0], diameter);
            for (index = start; index < end; index++)
            {
                // 1-based slot continuing after the second junction (index = start gives
                // junctions[1]+1), wrapped once past the last division.
                slot = junctions[1] + index - start + 1;
                slot = slot > divisions.Length ? slot - divisions.Length : slot;
                position = 0;
                SegmentPoints(ref innerPoints, ref innerNormals, ref starts[slot - 1], ref directions[slot - 1], curvePoints, curves[0], divisions[slot - 1], index, diameter);
                points[slot - 1] = new double[3 * divisions[slot - 1]];
                normals[slot - 1] = new double[3 * divisions[slot - 1]];
                total += divisions[slot - 1];
                position++;
                arrayMath.CopyVector(points[slot - 1], position, curvePoints, index);
                arrayMath.CopyVector(normals[slot - 1], position, curveNormals, index);
                for (inner = 1; inner < divisions[slot - 1] - 1; inner++)
                {
                    position++;
                    arrayMath.CopyVector(points[slot - 1], position, innerPoints, inner);
                    arrayMath.CopyVector(normals[slot - 1], position, innerNormals, inner);
                }
                position++;
                // When index equals the offset vertex count, as on a closed curves[0], the segment
                // ends on vertex 1.
                arrayMath.CopyVector(points[slot - 1], position, curvePoints, (index == curvePoints.Length / 3) ? 1 : index + 1);
                arrayMath.CopyVector(normals[slot - 1], position, curveNormals, (index == curveNormals.Length / 3) ? 1 : index + 1);
            }
            return total;
        }

        /// <summary>
        /// For each row with counts[row] of at least 1, projects every polyline segment not listed
        /// in skipped (0-based segment numbers) onto the line through origin along direction. It
        /// then places counts[row] evenly spaced points strictly between the two projections. Every
        /// normal is the perpendicular of direction, and rows with a count below 1 stay null.
        /// Projections 30 apart with count 2 give points at 10 and 20.
        /// </summary>
        public void FillOffsets(ref double[][] points, ref double[][] normals, double[] origin, double[] direction, int[] counts, double[] polyline,
            int[] skipped)
        {
            double[] current, next, step, normal;
            bool skip;
            int vertexCount = polyline.Length / 3;
            points = new double[counts.Length][];
            normals = new double[counts.Length][];
            normal = vectorMath.Perpendicular(direction);
            for (int row = 0; row < counts.Length; row++)
            {
                if (counts[row] < 1) continue;
                for (int segment = 0; segment < vertexCount - 1; segment++)
                {
                    skip = false;
                    // A null skipped means no segment is skipped.
                    if (skipped != null)
                    {
                        for (int k = 0; (k < skipped.Length) & !skip; k++)
                        {
                            if (segment == skipped[k]) skip = true;
                        }
                    }
                    if (!skip)
                    {
                        current = vectorMath.ProjectOnLine(arrayMath.GetVector(polyline, segment + 1), origin, direction);
                        next = vectorMath.ProjectOnLine(arrayMath.GetVector(polyline, segment + 2), origin, direction);
                        step = vectorMath.Delta(current, next);
                        step = vectorMath.Scale(step, 1.0 / (counts[row] + 1));
                        for (int n = 0; n < counts[row]; n++)
                        {
                            // current advances before it is stored, so the first point is one step
                            // past the projection and the last is one step short of the next.
                            current = vectorMath.Add(current, step);
                            points[row] = arrayMath.Concatenate(points[row], current);
                            normals[row] = arrayMath.Concatenate(normals[row], normal);
                        }
                    }
                }
            }
        }
    }
}
