/*
 * Lays out two bar polylines across a wall-connector section, built by BuildOuterPath or
 * BuildInnerPath from the face points in points via the indices in pointIndex. Each method builds
 * its first polyline for the back bar, then builds its second after D and e2 are reset for the
 * heel bar. For each polyline it builds a CurveSource whose stations come from a SplineBuilder run
 * over a Z range and a spacing. It then offsets section corners by cover and bar diameters,
 * reverses the order when isMirrored is set, and appends the route to output. Both methods
 * overwrite the shared referencePoints, vectors and lines arrays, so callers reading those fields
 * see only the last method run.
 */
using System;
using Rcad.Common;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
        /// <summary>
        /// Emits the outer variant: the back polyline is inset by e2 along the back edges, and the
        /// heel polyline ends in an anchorage hook only when HeelAnchorage is positive. Out values:
        /// a and h get the heel diameter, b gets the back diameter, d is zero, c is null, and e
        /// runs from referencePoints[9] to referencePoints[11].
        /// </summary>
        private void BuildOuterPath(ref double a, ref double b,
                ref Rcad.Common.RCADVector c, ref double d, ref Rcad.Common.RCADVector e, ref double h)
        {
            // Aliases
            global::Drawing.Styles.WallData.ConnectorStyle j = this.model.WallGeometry;
            global::Drawing.Styles.WallData.WallParameters k = this.model.MainBars;

            a = this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter();
            b = this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter();
            d = 0;
            c = null;
            h = this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter();

            // The face's points
            PointIndexing.PointIndex face = pointIndex;
            // Every Z station below is measured from the back toe's elevation.
            double bzz = points[face.BackToeIndex].Z;
            // r is the cover plus the larger of the back and heel diameters. For example, cover 40
            // with diameters 16 and 20 gives r = 60, and the offset r - 0.5 * D used below is 52.
            double r = k.Cover + Math.Max(
                this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter());
            // z counts the flange bar only when the wall has drainage; otherwise the second term
            // is 0. With cover 40 and back diameter 16, z is 56 unless a thicker flange bar
            // applies.
            double z = k.Cover + Math.Max(
                this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                j.Wall.HasDrainage ? this.model.Catalog.GetBarGroup(this.model.Flange.SecondBarIndex).GetDiameter() : 0);
            double D = this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter();
            // e2 is the distance from the face to the axis of the back bar: cover plus half its
            // diameter (40 + 8 = 48 in the example).
            double e2 = k.Cover + 0.5 * D;

            // Z range over which the back bar is spaced: from e2 above the toe up to TopOffset
            // less e2 and the heel diameter. With TopOffset 1000 this is bzz + 48 to bzz + 932, so
            // the back bar clears the heel bar at the top.
            double[] PointsZ = new double[2] {
                bzz + e2,
                bzz + j.Wall.TopOffset - e2
                    - this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter() };

            double[] LengthCurv = new double[1] { k.BackSpacing };

            HatchData.CurveSource piece
                = new HatchData.CurveSource();
            // Array.CopyTo throws if layerOffsets holds more than three values, so Samples must
            // stay at least as long as layerOffsets.
            piece.Samples = new double[3];
            this.layerOffsets.CopyTo(piece.Samples, 0);
            // Stations come from one Z interval and one spacing value, so both arrays must keep
            // these lengths for the builder.
            CurveMath.SplineBuilder Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.Stations = Dec.Build();

            HatchData.CurveSource rebar = new HatchData.CurveSource();
            // The route added to output wraps the station source through setValue, not the station
            // source itself.
            rebar.setValue = piece;

            RCADPointArray RCADPointArray = new RCADPointArray();
            // First corner: the back-toe corner, offset by r - 0.5 * D toward the toe and by e2
            // toward the back edge.
            this.referencePoints[0] = IntersectAsymmetricOffsets(points[face.BackToeIndex], points[face.FrontToeIndex], points[face.BackEdgeIndex],
                                                            r - 0.5 * D, e2);
            // The straight leg runs from the corner toward the front toe, scaled so that
            // BackLength minus half a diameter is the leg length measured to the bar axis.
            vectors[0] = new RCADVector(points[face.BackToeIndex], points[face.FrontToeIndex]);
            vectors[0] = vectors[0].Unitary;
            vectors[0] = vectors[0] * (k.BackLength - 0.5 * D);
            this.referencePoints[1] = this.referencePoints[0] + vectors[0];
            // The free leg end goes in first, so the polyline runs leg end, corner, then on around
            // the section.
            RCADPointArray.Add(this.referencePoints[1]);
            RCADPointArray.Add(this.referencePoints[0]);
            this.referencePoints[2] = IntersectAsymmetricOffsets(points[face.BackEdgeIndex], points[face.BackToeIndex], points[face.BackBaseIndex],
                                                            e2, z - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[2]);
            // The two OffsetMidpoint calls take opposite bool flags, one for the back side and one
            // for the front, using the same distances z - D and D.
            this.referencePoints[3] = OffsetMidpoint(points[face.BackBaseIndex], points[face.BackEdgeIndex], true, z - D, D);
            RCADPointArray.Add(this.referencePoints[3]);
            this.referencePoints[4] = OffsetMidpoint(points[face.FrontBaseIndex], points[face.FrontEdgeIndex], false, z - D, D);
            RCADPointArray.Add(this.referencePoints[4]);
            this.referencePoints[5] = IntersectAsymmetricOffsets(points[face.FrontEdgeIndex], points[face.FrontBaseIndex], points[face.FrontToeIndex],
                                                            z - 0.5 * D, e2);
            RCADPointArray.Add(this.referencePoints[5]);
            // The last corner takes plain Cover as its second offset, not e2.
            this.referencePoints[6] = IntersectAsymmetricOffsets(points[face.FrontToeIndex], points[face.FrontEdgeIndex], points[face.BackToeIndex],
                                                            e2, k.Cover);
            RCADPointArray.Add(this.referencePoints[6]);

            // Mirroring only reverses the point order; the points themselves were computed in
            // unmirrored positions.
            if (isMirrored) RCADPointArray.Reverse();

            // The back polyline is tagged with layers.FlagsValue and the heel polyline with
            // layers.Ordinal.
            AddOffsetSegment(rebar, layers.FlagsValue, RCADPointArray.ToArray());
            // Each route added to output.MainBars is paired with a true entry in
            // output.UseSimpleCheck, so the two lists grow in step.
            output.MainBars.Add((global::Geometry.Routing.RouteData)rebar);
            output.UseSimpleCheck.Add(true);

            // From here on D and e2 describe the heel bar. The back-bar values above are not
            // reused, except through the back diameter read directly in PointsZ.
            D = this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter();
            e2 = k.Cover + 0.5 * D;

            // The heel bar starts one back-bar diameter higher than the back bar. With cover 40,
            // heel 20 and back 16 it starts at bzz + 66 and ends at bzz + 950, with TopOffset
            // 1000.
            PointsZ = new double[2] {
                bzz + e2 + this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                bzz + j.Wall.TopOffset - e2 };

            LengthCurv = new double[1] { k.HeelSpacing };

            piece = new HatchData.CurveSource();
            piece.Samples = new double[3];
            this.layerOffsets.CopyTo(piece.Samples, 0);
            Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.Stations = Dec.Build();

            rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray = new RCADPointArray();
            // Corner at the top right, inset by e2 from both adjoining edges.
            this.referencePoints[7] = IntersectOffsetLines(points[face.TopRightIndex], points[face.BackBaseIndex], points[face.TopLeftIndex],
                                                                e2);
            vectors[1] = new RCADVector(points[face.TopRightIndex], points[face.BackBaseIndex]);
            vectors[1] = vectors[1].Unitary;
            vectors[1] = vectors[1] * (k.HeelAnchorage - 0.5 * D);
            // When HeelAnchorage is zero or negative, point 8 collapses onto point 7. Point 7 is
            // then skipped, so the polyline gets no zero-length leg; the scaled vectors[1] goes
            // unused in that case.
            if (k.HeelAnchorage > 0)
                this.referencePoints[8] = this.referencePoints[7] + vectors[1];
            else
                this.referencePoints[8] = this.referencePoints[7];
            RCADPointArray.Add(this.referencePoints[8]);
            if (k.HeelAnchorage > 0)
                RCADPointArray.Add(this.referencePoints[7]);
            this.referencePoints[9] = IntersectOffsetLines(points[face.TopLeftIndex], points[face.TopRightIndex], points[face.FrontBaseIndex],
                                                                e2);
            RCADPointArray.Add(this.referencePoints[9]);
            vectors[2] = new RCADVector(points[face.TopLeftIndex], points[face.FrontBaseIndex]);
            vectors[3] = new RCADVector(points[face.FrontToeIndex], points[face.BackToeIndex]);
            // referencePoints[10] is where the line from top left to front base meets the toe line
            // from front toe to back toe. It serves as the start point for the next offset.
            this.referencePoints[10] = Rcad.Common.RCADGeom.Intersection(vectors[2], vectors[3]);
            this.referencePoints[11] = IntersectAsymmetricOffsets(this.referencePoints[10], points[face.TopLeftIndex], points[face.BackToeIndex],
                                                                e2, r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[11]);
            vectors[4] = new RCADVector(points[face.FrontToeIndex], points[face.BackToeIndex]);
            vectors[4] = vectors[4].Unitary;
            // The heel tail points from the front toe toward the back toe, with length HeelLength
            // less half the heel diameter.
            vectors[4] = vectors[4] * (k.HeelLength - 0.5 * D);
            this.referencePoints[12] = this.referencePoints[11] + vectors[4];
            RCADPointArray.Add(this.referencePoints[12]);

            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.Ordinal, RCADPointArray.ToArray());
            output.MainBars.Add((global::Geometry.Routing.RouteData)rebar);
            output.UseSimpleCheck.Add(true);

            // e spans the heel polyline's segment from the top-left corner to the corner near the
            // toe.
            e = new RCADVector(this.referencePoints[9], this.referencePoints[11]);
        }

        /// <summary>
        /// Emits the inner variant: both polylines wrap the whole section using the offset r - 0.5
        /// * D, and the heel polyline repeats the back polyline's path from the toe onward. Out
        /// values: a and b get the larger of the two diameters, h gets the heel diameter, d is
        /// zero, c is null, and e runs from referencePoints[12] to referencePoints[13].
        /// </summary>
        private void BuildInnerPath(ref double a, ref double b,
                ref Rcad.Common.RCADVector c, ref double d, ref Rcad.Common.RCADVector e, ref double h)
        {
            global::Drawing.Styles.WallData.ConnectorStyle j = this.model.WallGeometry;
            global::Drawing.Styles.WallData.WallParameters k = this.model.MainBars;

            a = Math.Max(this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                         this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter());
            b = a;
            d = 0;
            c = null;
            h = this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter();

            // The face's points
            PointIndexing.PointIndex face = pointIndex;
            double bzz = points[face.BackToeIndex].Z;
            double r = k.Cover + Math.Max(
                this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter());
            // Unlike the outer variant, z here also takes the heel diameter into account. With
            // diameters 16 and 20 and no drainage it is cover + 20.
            double z = k.Cover + Math.Max(
                this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                Math.Max(
                this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter(),
                j.Wall.HasDrainage ? this.model.Catalog.GetBarGroup(this.model.Flange.SecondBarIndex).GetDiameter() : 0));
            double D = this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter();
            double e2 = k.Cover + 0.5 * D;

            double[] PointsZ = new double[2] {
                bzz + e2,
                bzz + j.Wall.TopOffset - e2
                    - this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter() };

            double[] LengthCurv = new double[1] { k.BackSpacing };

            HatchData.CurveSource piece
                = new HatchData.CurveSource();
            piece.Samples = new double[3];
            this.layerOffsets.CopyTo(piece.Samples, 0);
            CurveMath.SplineBuilder Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.Stations = Dec.Build();

            HatchData.CurveSource rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray RCADPointArray = new RCADPointArray();
            vectors[0] = new RCADVector(points[face.TopLeftIndex], points[face.FrontBaseIndex]);
            vectors[1] = new RCADVector(points[face.FrontToeIndex], points[face.BackToeIndex]);
            // referencePoints[0] is kept after the back polyline is built, because the heel
            // polyline reuses it for referencePoints[13].
            this.referencePoints[0] = Rcad.Common.RCADGeom.Intersection(vectors[0], vectors[1]);
            this.referencePoints[1] = IntersectOffsetLines(this.referencePoints[0], points[face.TopLeftIndex], points[face.BackToeIndex],
                                                                r - 0.5 * D);
            // Normal to the toe line, flipped when mirrored, so the anchorage is measured on the
            // same side of the section either way.
            vectors[2] = vectors[1].Normal * (this.isMirrored ? -1 : 1);
            // lines[0] is built and moved to the front base, but only lines[1] and lines[2] feed
            // the intersection below.
            this.lines[0] = vectors[2].ToLine();
            this.lines[0].MoveTo(points[face.FrontBaseIndex]);
            vectors[2] = vectors[2].Unitary;
            // The anchorage point sits BackAnchorage + e2 from the front base along that normal.
            // It is then projected onto the top-left to front-base line through the intersection
            // below.
            vectors[2] = vectors[2] * (k.BackAnchorage + e2);
            this.referencePoints[2] = points[face.FrontBaseIndex] + vectors[2];
            vectors[3] = vectors[2].Normal * (this.isMirrored ? -1 : 1);
            this.lines[1] = vectors[3].ToLine();
            this.lines[1].MoveTo(this.referencePoints[2]);
            this.lines[2] = vectors[0].ToLine();
            this.referencePoints[2] = Rcad.Common.RCADGeom.Intersection(this.lines[1], this.lines[2]);
            vectors[4] = vectors[0].Normal * (this.isMirrored ? -1 : 1);
            // A point 0.1 units off the top-left to front-base line along its normal gives
            // IntersectOffsetLines a second point. That point sets the direction of the short
            // helper line through referencePoints[2].
            vectors[4] = vectors[4].Unitary * 0.1;
            this.referencePoints[4] = this.referencePoints[2] + vectors[4];
            // The anchorage end of the back polyline is that helper line offset by r - 0.5 * D
            // against the front base.
            this.referencePoints[3] = IntersectOffsetLines(this.referencePoints[2], this.referencePoints[4],
                                                                points[face.FrontBaseIndex], r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[3]);
            RCADPointArray.Add(this.referencePoints[1]);
            // From here the back polyline follows the same corners as the outer variant, but uses
            // r - 0.5 * D where the outer variant used e2.
            this.referencePoints[5] = IntersectOffsetLines(points[face.BackToeIndex], points[face.FrontToeIndex], points[face.BackEdgeIndex],
                                                                r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[5]);
            this.referencePoints[6] = IntersectAsymmetricOffsets(points[face.BackEdgeIndex], points[face.BackToeIndex], points[face.BackBaseIndex],
                                                            r - 0.5 * D, z - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[6]);
            this.referencePoints[7] = OffsetMidpoint(points[face.BackBaseIndex], points[face.BackEdgeIndex], true, z - D, D);
            RCADPointArray.Add(this.referencePoints[7]);
            this.referencePoints[8] = OffsetMidpoint(points[face.FrontBaseIndex], points[face.FrontEdgeIndex], false, z - D, D);
            RCADPointArray.Add(this.referencePoints[8]);
            this.referencePoints[9] = IntersectAsymmetricOffsets(points[face.FrontEdgeIndex], points[face.FrontBaseIndex], points[face.FrontToeIndex],
                                                            z - 0.5 * D, r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[9]);
            this.referencePoints[10] = IntersectAsymmetricOffsets(points[face.FrontToeIndex], points[face.FrontEdgeIndex], points[face.BackToeIndex],
                                                            r - 0.5 * D, k.Cover);
            RCADPointArray.Add(this.referencePoints[10]);

            // As in the outer variant, mirroring only reverses the point order.
            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.FlagsValue, RCADPointArray.ToArray());
            output.MainBars.Add((global::Geometry.Routing.RouteData)rebar);
            output.UseSimpleCheck.Add(true);

            // The heel polyline is computed with the heel diameter, except that r and z keep the
            // values set above.
            D = this.model.Catalog.GetBarGroup(this.model.MainBars.HeelBarIndex).GetDiameter();
            e2 = k.Cover + 0.5 * D;

            PointsZ = new double[2] {
                bzz + e2 + this.model.Catalog.GetBarGroup(this.model.MainBars.BackBarIndex).GetDiameter(),
                bzz + j.Wall.TopOffset - e2 };

            LengthCurv = new double[1] { k.HeelSpacing };

            piece = new HatchData.CurveSource();
            piece.Samples = new double[3];
            this.layerOffsets.CopyTo(piece.Samples, 0);
            Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.Stations = Dec.Build();

            rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray = new RCADPointArray();
            // The top-right corner is offset by e2 - 0.5 * D, which is the cover, on one side and
            // by e2 on the other.
            this.referencePoints[11] = IntersectAsymmetricOffsets(points[face.TopRightIndex], points[face.BackBaseIndex], points[face.TopLeftIndex],
                                                                e2 - 0.5 * D, e2);
            RCADPointArray.Add(this.referencePoints[11]);
            this.referencePoints[12] = IntersectAsymmetricOffsets(points[face.TopLeftIndex], points[face.TopRightIndex], points[face.FrontBaseIndex],
                                                                e2, r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[12]);
            // The remaining corners are computed with the same calls and offsets as
            // referencePoints[1] and [5] through [10]. Both polylines therefore share the path
            // around the toe, but the heel polyline starts at the top.
            this.referencePoints[13] = IntersectOffsetLines(this.referencePoints[0], points[face.TopLeftIndex], points[face.BackToeIndex],
                                                                r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[13]);
            this.referencePoints[14] = IntersectOffsetLines(points[face.BackToeIndex], points[face.FrontToeIndex], points[face.BackEdgeIndex],
                                                                r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[14]);
            this.referencePoints[15] = IntersectAsymmetricOffsets(points[face.BackEdgeIndex], points[face.BackToeIndex], points[face.BackBaseIndex],
                                                             r - 0.5 * D, z - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[15]);
            this.referencePoints[16] = OffsetMidpoint(points[face.BackBaseIndex], points[face.BackEdgeIndex], true, z - D, D);
            RCADPointArray.Add(this.referencePoints[16]);
            this.referencePoints[17] = OffsetMidpoint(points[face.FrontBaseIndex], points[face.FrontEdgeIndex], false, z - D, D);
            RCADPointArray.Add(this.referencePoints[17]);
            this.referencePoints[18] = IntersectAsymmetricOffsets(points[face.FrontEdgeIndex], points[face.FrontBaseIndex], points[face.FrontToeIndex],
                                                            z - 0.5 * D, r - 0.5 * D);
            RCADPointArray.Add(this.referencePoints[18]);
            this.referencePoints[19] = IntersectAsymmetricOffsets(points[face.FrontToeIndex], points[face.FrontEdgeIndex], points[face.BackToeIndex],
                                                            r - 0.5 * D, k.Cover);
            RCADPointArray.Add(this.referencePoints[19]);

            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.Ordinal, RCADPointArray.ToArray());
            output.MainBars.Add((global::Geometry.Routing.RouteData)rebar);
            output.UseSimpleCheck.Add(true);

            // e spans the heel polyline's segment from the top-left corner to the toe-line corner.
            e = new RCADVector(this.referencePoints[12], this.referencePoints[13]);
        }
    }
}
