/*
 * Works out the main bar layers of a wall section and the corner and span points of a drainage
 * shelf. The profile corners come from points through pointIndex. Several methods share the
 * scratch arrays vectors, lines and referencePoints, together with layerOffsets, isMirrored and
 * output. BuildWallLayers builds three bar groups, plus a fourth when the top is hooked. Each
 * group pairs a station list, made by a SplineBuilder over a vertical Z range and spacing, with a
 * polyline made from intersections of offset profile edges. Each group is appended to
 * output.MainBars with a matching output.UseSimpleCheck flag, so the two lists grow in step.
 * BuildJunctionPoints returns shelf points and appends one normal per point.
 */
using Rcad.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Drawing.Styles;
using Geometry.Routing;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
        /// <summary>
        /// Строит объекты ж/б конструкции
        /// </summary>
        private void BuildWallLayers(ref double startOffset, ref double endOffset, ref RCADVector frontDirection, ref double frontDiameter, ref RCADVector backDirection, ref double backDiameter)
        {
            WallData.ConnectorStyle style = model.WallGeometry;
            WallData.WallParameters parameters = model.MainBars;
            // Both offsets are reset to zero and nothing later in this method assigns them, so
            // callers always get 0 back for them.
            startOffset = 0;
            endOffset = 0;
            frontDiameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
            // backDiameter is read from the HeelBarIndex group, not BackBarIndex. This matches
            // backDirection, which is taken from the heel polyline further down.
            backDiameter = model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
            double distance = parameters.Cover;
            // Cover plus the largest of the three main diameters. For example, cover 50 with
            // diameters 12, 16 and 20 gives 70.
            double fullOffset = distance + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter()));
            // Cover plus the back bar diameter, or plus the flange second bar diameter when
            // drainage is on and that bar is larger.
            double middleOffset = distance + Math.Max(model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter(), style.Wall.HasDrainage ? model.Catalog.GetBarGroup(model.Flange.SecondBarIndex).GetDiameter() : 0);
            // With a hooked top, the heel must clear the front and heel bars. Otherwise only the
            // back bar diameter is added to the cover.
            double outerOffset = parameters.FrontHooked ? (distance + Math.Max(model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter(), model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter())) : (distance + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter());
            PointIndexing.PointIndex index = pointIndex;
            // Every vertical bound below is measured from the Z of the BackToe point.
            double baseZ = points[index.BackToeIndex].Z;
            double[] bounds = new double[2];
            double[] steps = new double[1] { parameters.FrontSpacing };
            double diameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
            // distance now reaches the front bar axis. bounds[0] is the lowest axis level, so with
            // baseZ 0, cover 50 and diameter 12 it is 56. bounds[1] leaves room for the back and
            // heel layers stacked above the front layer.
            distance = parameters.Cover + 0.5 * diameter;
            bounds[0] = baseZ + distance;
            bounds[1] = baseZ + style.Wall.TopOffset - distance - model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter() - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
            HatchData.CurveSource group = new HatchData.CurveSource();
            group.Samples = new double[3];
            // Whatever layerOffsets holds is copied into a three-slot array, so CopyTo throws if
            // it has more than three values.
            layerOffsets.CopyTo(group.Samples, 0);
            // The Z range and the single spacing are turned into the group's Stations.
            CurveMath.SplineBuilder spline = new CurveMath.SplineBuilder(bounds, steps);
            group.Stations = spline.Build();
            HatchData.CurveSource source = new HatchData.CurveSource();
            // The outer CurveSource wraps the group through setValue, and it is this outer object
            // that goes into output.MainBars.
            source.setValue = group;
            new RouteData();
            RCADPointArray polyline = new RCADPointArray();
            vectors[1] = new RCADVector(points[index.TopRightIndex], points[index.BackBaseIndex]);
            vectors[2] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
            // The corner where the TopRight–BackBase edge meets the FrontToe–BackToe edge.
            referencePoints[1] = RCADGeom.Intersection(vectors[1], vectors[2]);
            // That corner is moved inward by fullOffset less half a bar on the vertical edge and
            // by cover plus half a bar on the bottom edge, which puts the bar's bend on its axis.
            referencePoints[2] = IntersectAsymmetricOffsets(referencePoints[1], points[index.FrontToeIndex], points[index.TopRightIndex], fullOffset - 0.5 * diameter, distance);
            // The normal of the bottom edge is flipped when mirrored so that the anchorage always
            // goes to the same side of the section.
            vectors[0] = vectors[2].Normal * (isMirrored ? (-1) : 1);
            lines[0] = vectors[0].ToLine();
            lines[0].MoveTo(points[index.BackBaseIndex]);
            vectors[0] = vectors[0].Unitary;
            // The normal is scaled to FrontAnchorage plus axis cover, which fixes how far the
            // straight anchorage leg runs from BackBase.
            vectors[0] = vectors[0] * (parameters.FrontAnchorage + distance);
            referencePoints[0] = points[index.BackBaseIndex] + vectors[0];
            lines[1] = vectors[1].ToLine();
            lines[2] = vectors[2].ToLine();
            // A line parallel to the bottom edge through referencePoints[0]. Its meeting with the
            // vertical edge line gives the anchorage end, referencePoints[3].
            lines[2].MoveTo(referencePoints[0]);
            referencePoints[3] = RCADGeom.Intersection(lines[1], lines[2]);
            // A helper point one unit off referencePoints[3], perpendicular to vectors[1]. It is
            // the third point handed to IntersectOffsetLines.
            referencePoints[4] = referencePoints[3] - vectors[1].Normal.Unitary;
            referencePoints[5] = IntersectOffsetLines(referencePoints[3], points[index.BackBaseIndex], referencePoints[4], distance);
            // The polyline order is anchorage end, then bend, then the end of the bottom leg.
            polyline.Add(referencePoints[5]);
            polyline.Add(referencePoints[2]);
            vectors[3] = new RCADVector(points[index.BackToeIndex], points[index.FrontToeIndex]);
            vectors[3] = vectors[3].Unitary;
            // The leg runs from BackToe toward FrontToe for FrontLength less half a bar. The bend
            // lies on the axis, so the half bar keeps the outer length equal to FrontLength.
            vectors[3] = vectors[3] * (parameters.FrontLength - 0.5 * diameter);
            referencePoints[3] = referencePoints[2] + vectors[3];
            polyline.Add(referencePoints[3]);
            // Mirrored sections reverse the point order, so the polyline runs the other way along
            // the bar.
            if (isMirrored)
            {
                polyline.Reverse();
            }
            // The front layer is written with layers.TypeCode.
            AddOffsetSegment(source, layers.TypeCode, polyline.ToArray());
            output.MainBars.Add(source);
            output.UseSimpleCheck.Add(true);
            // The direction of the anchorage leg, from its end to the bend.
            frontDirection = new RCADVector(referencePoints[5], referencePoints[2]);
            bounds = new double[2];
            steps = new double[1] { parameters.BackSpacing };
            diameter = model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
            distance = parameters.Cover + 0.5 * diameter;
            // The back layer starts one front diameter higher and stops one heel diameter lower,
            // so it sits between the other two layers.
            bounds[0] = baseZ + distance + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
            bounds[1] = baseZ + style.Wall.TopOffset - distance - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
            group = new HatchData.CurveSource();
            group.Samples = new double[3];
            layerOffsets.CopyTo(group.Samples, 0);
            spline = new CurveMath.SplineBuilder(bounds, steps);
            group.Stations = spline.Build();
            source = new HatchData.CurveSource();
            source.setValue = group;
            new RouteData();
            polyline = new RCADPointArray();
            // distance drops back to plain cover here. The half-diameter version served only for
            // the bounds above.
            distance = parameters.Cover;
            // Six offset corners go round BackEdge, BackBase, FrontBase, FrontEdge, FrontToe and
            // BackToe, giving a loop rather than an L.
            referencePoints[6] = IntersectAsymmetricOffsets(points[index.BackEdgeIndex], points[index.BackToeIndex], points[index.BackBaseIndex], distance, middleOffset - diameter);
            polyline.Add(referencePoints[6]);
            // These two midpoints share the offset middleOffset − 1.5·diameter and differ only in
            // the boolean flag, true for the back side and false for the front side.
            referencePoints[7] = OffsetMidpoint(points[index.BackBaseIndex], points[index.BackEdgeIndex], true, middleOffset - 1.5 * diameter, diameter);
            polyline.Add(referencePoints[7]);
            referencePoints[8] = OffsetMidpoint(points[index.FrontBaseIndex], points[index.FrontEdgeIndex], false, middleOffset - 1.5 * diameter, diameter);
            polyline.Add(referencePoints[8]);
            referencePoints[9] = IntersectAsymmetricOffsets(points[index.FrontEdgeIndex], points[index.FrontBaseIndex], points[index.FrontToeIndex], middleOffset - diameter, distance);
            polyline.Add(referencePoints[9]);
            referencePoints[10] = IntersectAsymmetricOffsets(points[index.FrontToeIndex], points[index.FrontEdgeIndex], points[index.BackToeIndex], distance, fullOffset - diameter);
            polyline.Add(referencePoints[10]);
            referencePoints[11] = IntersectAsymmetricOffsets(points[index.BackToeIndex], points[index.FrontToeIndex], points[index.BackEdgeIndex], fullOffset - diameter, distance);
            polyline.Add(referencePoints[11]);
            if (isMirrored)
            {
                polyline.Reverse();
            }
            // This loop layer is written with AddOffsetArc on layers.Offset, unlike the straight
            // layers.
            AddOffsetArc(source, layers.Offset, polyline.ToArray());
            output.MainBars.Add(source);
            output.UseSimpleCheck.Add(true);
            diameter = model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
            distance = parameters.Cover + 0.5 * diameter;
            bounds = new double[2];
            steps = new double[1] { parameters.HeelSpacing };
            // The heel layer is the top of the stack. It starts above one front and one back
            // diameter and ends at top minus cover and half a heel bar.
            bounds[0] = baseZ + distance + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter() + model.Catalog.GetBarGroup(model.MainBars.BackBarIndex).GetDiameter();
            bounds[1] = baseZ + style.Wall.TopOffset - distance;
            group = new HatchData.CurveSource();
            group.Samples = new double[3];
            layerOffsets.CopyTo(group.Samples, 0);
            spline = new CurveMath.SplineBuilder(bounds, steps);
            group.Stations = spline.Build();
            source = new HatchData.CurveSource();
            source.setValue = group;
            new RouteData();
            polyline = new RCADPointArray();
            // The construction matches the front layer but works on the TopLeft–FrontBase edge,
            // with outerOffset as its side cover.
            vectors[4] = new RCADVector(points[index.TopLeftIndex], points[index.FrontBaseIndex]);
            vectors[5] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
            referencePoints[12] = RCADGeom.Intersection(vectors[4], vectors[5]);
            referencePoints[13] = IntersectAsymmetricOffsets(referencePoints[12], points[index.TopLeftIndex], points[index.BackToeIndex], outerOffset - 0.5 * diameter, fullOffset - 0.5 * diameter);
            vectors[6] = vectors[5].Normal * (isMirrored ? (-1) : 1);
            vectors[6] = vectors[6].Unitary;
            // The anchorage length is HeelAnchorage plus outerOffset, measured from FrontBase.
            vectors[6] = vectors[6] * (parameters.HeelAnchorage + outerOffset);
            referencePoints[14] = points[index.FrontBaseIndex] + vectors[6];
            lines[5] = vectors[4].ToLine();
            lines[6] = vectors[5].ToLine();
            lines[6].MoveTo(referencePoints[14]);
            referencePoints[15] = RCADGeom.Intersection(lines[5], lines[6]);
            // A helper point one unit off referencePoints[15], perpendicular to vectors[6]. It
            // defines the second line for IntersectAsymmetricOffsets.
            referencePoints[16] = referencePoints[15] - vectors[6].Normal.Unitary;
            referencePoints[17] = IntersectAsymmetricOffsets(referencePoints[15], referencePoints[16], points[index.FrontBaseIndex], distance, outerOffset - 0.5 * diameter);
            polyline.Add(referencePoints[17]);
            polyline.Add(referencePoints[13]);
            vectors[7] = new RCADVector(points[index.FrontToeIndex], points[index.BackToeIndex]);
            vectors[7] = vectors[7].Unitary;
            vectors[7] = vectors[7] * (parameters.HeelLength - 0.5 * diameter);
            // referencePoints[14] is overwritten here. Its earlier value, the anchorage shift
            // point, is no longer needed once lines[6] has been moved.
            referencePoints[14] = referencePoints[13] + vectors[7];
            polyline.Add(referencePoints[14]);
            if (isMirrored)
            {
                polyline.Reverse();
            }
            // The heel layer is written with layers.Ordinal.
            AddOffsetSegment(source, layers.Ordinal, polyline.ToArray());
            output.MainBars.Add(source);
            output.UseSimpleCheck.Add(true);
            // The direction of the heel anchorage leg, returned through the backDirection
            // parameter.
            backDirection = new RCADVector(referencePoints[17], referencePoints[13]);
            if (parameters.FrontHooked)
            {
                // These bounds use distance as the heel layer left it, cover plus half a heel bar,
                // because distance is only reset to cover after this.
                bounds = new double[2];
                steps = new double[1] { parameters.FrontSpacing };
                bounds[0] = baseZ + distance + model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
                bounds[1] = baseZ + style.Wall.TopOffset - distance - model.Catalog.GetBarGroup(model.MainBars.HeelBarIndex).GetDiameter();
                distance = parameters.Cover;
                diameter = model.Catalog.GetBarGroup(model.MainBars.FrontBarIndex).GetDiameter();
                group = new HatchData.CurveSource();
                group.Samples = new double[3];
                layerOffsets.CopyTo(group.Samples, 0);
                spline = new CurveMath.SplineBuilder(bounds, steps);
                group.Stations = spline.Build();
                source = new HatchData.CurveSource();
                source.setValue = group;
                new RouteData();
                polyline = new RCADPointArray();
                vectors[9] = vectors[1].Unitary;
                // The hook leg length is FrontHookLength bar diameters less half a bar. For
                // example, 10 × 12 − 6 = 114.
                vectors[9] = vectors[9] * (parameters.FrontHookLength * diameter - 0.5 * diameter);
                // The polyline is hook end, top corner at TopRight, top corner at TopLeft, then
                // the hook end running down the TopLeft–FrontBase edge.
                referencePoints[15] = IntersectOffsetLines(points[index.TopRightIndex], points[index.BackBaseIndex], points[index.TopLeftIndex], distance);
                referencePoints[16] = referencePoints[15] + vectors[9];
                polyline.Add(referencePoints[16]);
                polyline.Add(referencePoints[15]);
                referencePoints[17] = IntersectAsymmetricOffsets(points[index.TopLeftIndex], points[index.TopRightIndex], points[index.FrontBaseIndex], distance, outerOffset - 0.5 * diameter);
                polyline.Add(referencePoints[17]);
                vectors[8] = vectors[4].Unitary;
                vectors[8] = vectors[8] * (parameters.FrontHookLength * diameter - 0.5 * diameter);
                referencePoints[18] = referencePoints[17] + vectors[8];
                polyline.Add(referencePoints[18]);
                if (isMirrored)
                {
                    polyline.Reverse();
                }
                AddOffsetSegment(source, layers.TypeCode, polyline.ToArray());
                output.MainBars.Add(source);
                // Only the hooked top bar is flagged false for the simple check.
                output.UseSimpleCheck.Add(false);
            }
        }

        /// <summary>
        /// Returns the four shelf corners, up to two joint points, and sample points on any edge
        /// longer than maxSpacing. Each returned point gets its own normal appended to normals.
        /// </summary>
        private List<RCADPoint> BuildJunctionPoints(double baseOffset, double thickness, double cover, double innerWidth, double maxSpacing, double endOffset, double jointWidth, RCADPoint jointStart, RCADPoint jointEnd, ref List<RCADVector> normals)
        {
            WallData.ConnectorStyle style = model.WallGeometry;
            WallData.WallParameters parameters = model.MainBars;
            PointIndexing.PointIndex index = pointIndex;
            List<RCADPoint> result = new List<RCADPoint>();
            List<RCADPoint> samples = null;
            RCADVector normal = new RCADVector();
            bool hasJoint = false;
            // A joint counts only when its width is positive and both end points are given.
            if (jointWidth > 0.0 && jointStart != null && jointEnd != null)
            {
                hasJoint = true;
            }
            // Without drainage nothing is added, so the result is an empty list and normals is
            // left untouched.
            if (style.Wall.HasDrainage)
            {
                // The corners are stored at fixed indices 0 to 3 in loop order, and every sampled
                // span below refers to them by index.
                result.Add(ComputeCornerPointWithNormal(points[index.ShelfIndex2], anchorPoints[1], points[index.ShelfIndex3], cover + thickness, 0.0, endOffset, baseOffset, false, ref normal));
                normals.Add(normal);
                result.Add(ComputeCornerPointAltWithNormal(anchorPoints[1], points[index.FrontEdgeIndex], points[index.ShelfIndex2], innerWidth, cover + thickness, 0.0, endOffset, baseOffset, false, ref normal));
                normals.Add(normal);
                result.Add(ComputeCornerPointAltWithNormal(anchorPoints[3], points[index.ShelfIndex3], anchorPoints[1], cover + thickness, innerWidth, 0.0, endOffset, baseOffset, false, ref normal));
                normals.Add(normal);
                result.Add(ComputeCornerPointWithNormal(points[index.ShelfIndex3], points[index.ShelfIndex2], anchorPoints[3], cover + thickness, 0.0, endOffset, baseOffset, false, ref normal));
                normals.Add(normal);
                if (hasJoint)
                {
                    // A half-thickness shift perpendicular to the anchorPoints[4]–[5] edge,
                    // sign-flipped when mirrored. It is added on one joint edge and subtracted on
                    // the other.
                    offsetVectors[5] = new RCADVector(anchorPoints[4], anchorPoints[5]).Normal.Unitary * 0.5 * thickness * (isMirrored ? (-1) : 1);
                    // The joint points take indices 4 and 5. Indices 0 to 5 stay fixed because
                    // samples are only ever appended after them.
                    result.Add(IntersectWidthOffsetLinesWithNormal(jointStart, jointEnd, anchorPoints[4] + offsetVectors[5], anchorPoints[5] + offsetVectors[5], jointWidth, thickness, endOffset, true, false, ref normal));
                    normals.Add(normal);
                    result.Add(IntersectWidthOffsetLinesWithNormal(jointStart, jointEnd, anchorPoints[6] - offsetVectors[5], anchorPoints[2] - offsetVectors[5], jointWidth, thickness, endOffset, true, false, ref normal));
                    normals.Add(normal);
                }
                if (hasJoint)
                {
                    // With a joint, edge 0→1 is handled as two spans split at result[5].
                    if (PointDistance(result[0], result[5]) > maxSpacing)
                    {
                        samples = SampleOffsetAlongSpanWithNormal(points[index.ShelfIndex2], anchorPoints[1], result[0], result[5], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                        result.AddRange(samples);
                        // Every sample from one call gets the single normal that call returned.
                        for (int i = 0; i < samples.Count; i++)
                        {
                            normals.Add(normal);
                        }
                    }
                    if (PointDistance(result[5], result[1]) > maxSpacing)
                    {
                        samples = SampleOffsetAlongSpanWithNormal(points[index.ShelfIndex2], anchorPoints[1], result[5], result[1], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                        result.AddRange(samples);
                        for (int i = 0; i < samples.Count; i++)
                        {
                            normals.Add(normal);
                        }
                    }
                }
                else if (PointDistance(result[0], result[1]) > maxSpacing)
                {
                    samples = SampleOffsetAlongSpanWithNormal(points[index.ShelfIndex2], anchorPoints[1], result[0], result[1], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                    result.AddRange(samples);
                    for (int i = 0; i < samples.Count; i++)
                    {
                        normals.Add(normal);
                    }
                }
                if (PointDistance(result[1], result[2]) > maxSpacing)
                {
                    // The inner span uses innerWidth − thickness as its offset instead of the
                    // cover used on the other edges.
                    samples = SampleOffsetAlongSpanWithNormal(anchorPoints[1], anchorPoints[3], result[1], result[2], innerWidth - thickness, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                    result.AddRange(samples);
                    for (int i = 0; i < samples.Count; i++)
                    {
                        normals.Add(normal);
                    }
                }
                if (hasJoint)
                {
                    // With a joint, edge 2→3 is split at result[4].
                    if (PointDistance(result[2], result[4]) > maxSpacing)
                    {
                        samples = SampleOffsetAlongSpanWithNormal(anchorPoints[3], points[index.ShelfIndex3], result[2], result[4], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                        result.AddRange(samples);
                        for (int i = 0; i < samples.Count; i++)
                        {
                            normals.Add(normal);
                        }
                    }
                    if (PointDistance(result[4], result[3]) > maxSpacing)
                    {
                        samples = SampleOffsetAlongSpanWithNormal(anchorPoints[3], points[index.ShelfIndex3], result[4], result[3], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                        result.AddRange(samples);
                        for (int i = 0; i < samples.Count; i++)
                        {
                            normals.Add(normal);
                        }
                    }
                }
                else if (PointDistance(result[2], result[3]) > maxSpacing)
                {
                    samples = SampleOffsetAlongSpanWithNormal(anchorPoints[3], points[index.ShelfIndex3], result[2], result[3], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                    result.AddRange(samples);
                    for (int i = 0; i < samples.Count; i++)
                    {
                        normals.Add(normal);
                    }
                }
                // The closing edge from corner 3 back to corner 0 completes the loop.
                if (PointDistance(result[3], result[0]) > maxSpacing)
                {
                    samples = SampleOffsetAlongSpanWithNormal(points[index.ShelfIndex3], points[index.ShelfIndex2], result[3], result[0], parameters.Cover, thickness, endOffset, baseOffset, maxSpacing, false, true, ref normal);
                    result.AddRange(samples);
                    for (int i = 0; i < samples.Count; i++)
                    {
                        normals.Add(normal);
                    }
                }
            }
            // Each appended point has one appended normal, so if normals starts empty their
            // indices match.
            return result;
        }
    }
}
