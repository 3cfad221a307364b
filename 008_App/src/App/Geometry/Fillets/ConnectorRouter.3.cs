using System;
using Rcad.Common;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
        private void BuildOuterPath(ref double a, ref double b,
                ref Rcad.Common.RCADVector c, ref double d, ref Rcad.Common.RCADVector e, ref double h)
        {
            // Aliases
            global::Drawing.Styles.WallData.ConnectorStyle j = this.model.K6HftKVad;
            global::Drawing.Styles.WallData.WallParameters k = this.model.sftV5cShX;

            // The out parameters are overwritten unconditionally, so any values passed in are
            // discarded; a and h take the same diameter lookup, b the other one, and c is always
            // left null.
            a = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
            b = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
            d = 0;
            c = null;
            h = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT();

            // The face's points
            PointIndexing.PointIndex face = pointIndex;
            double bzz = points[face.cSqs4SQOT].Z;
            double r = k.sw + Math.Max(
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(),
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
            double z = k.sw + Math.Max(
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(),
                j.BYvCZposx.b8DXWjXJc ? this.model.kMAtMhZO3.RcbeOF4cI(this.model.gvk3It1sN.tp).cSqs4SQOT() : 0);
            double D = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
            double e2 = k.sw + 0.5 * D;

            double[] PointsZ = new double[2] {
                bzz + e2,
                bzz + j.BYvCZposx.wjPWQiKxr - e2
                    - this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT() };

            double[] LengthCurv = new double[1] { k.xkqdGp1o5 };

            HatchData.CurveSource piece
                = new HatchData.CurveSource();
            piece.BYvCZposx = new double[3];
            this.layerOffsets.CopyTo(piece.BYvCZposx, 0);
            CurveMath.SplineBuilder Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.ctPoIEi4v = Dec.UBaltatDT();

            HatchData.CurveSource rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray RCADPointArray = new RCADPointArray();
            // Corner offsets here are asymmetric: the first edge is pushed in by r - 0.5 * D and
            // the second by e2, so the bar centre sits a full cover plus half its own diameter off
            // each face.
            this.RXaSKMypl[0] = IntersectAsymmetricOffsets(points[face.cSqs4SQOT], points[face.ua], points[face.wjPWQiKxr],
                                                            r - 0.5 * D, e2);
            // The first leg is laid along the face from this corner, with length k.JqeUuvCJd - 0.5
            // * D, which keeps the measured leg length to the bar's outer edge rather than its
            // centre.
            vectors[0] = new RCADVector(points[face.cSqs4SQOT], points[face.ua]);
            vectors[0] = vectors[0].Unitary;
            vectors[0] = vectors[0] * (k.JqeUuvCJd - 0.5 * D);
            this.RXaSKMypl[1] = this.RXaSKMypl[0] + vectors[0];
            // The leg end goes in before the corner so the path runs from the free end toward the
            // bend; changing this order flips the path direction.
            RCADPointArray.Add(this.RXaSKMypl[1]);
            RCADPointArray.Add(this.RXaSKMypl[0]);
            this.RXaSKMypl[2] = IntersectAsymmetricOffsets(points[face.wjPWQiKxr], points[face.cSqs4SQOT], points[face.uW2lIfgoS],
                                                            e2, z - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[2]);
            // The two midpoint offsets use z - D rather than z - 0.5 * D, so here the path is set
            // back one extra half-diameter from the other corners on these faces.
            this.RXaSKMypl[3] = OffsetMidpoint(points[face.uW2lIfgoS], points[face.wjPWQiKxr], true, z - D, D);
            RCADPointArray.Add(this.RXaSKMypl[3]);
            this.RXaSKMypl[4] = OffsetMidpoint(points[face.RcbeOF4cI], points[face.K6HftKVad], false, z - D, D);
            RCADPointArray.Add(this.RXaSKMypl[4]);
            this.RXaSKMypl[5] = IntersectAsymmetricOffsets(points[face.K6HftKVad], points[face.RcbeOF4cI], points[face.ua],
                                                            z - 0.5 * D, e2);
            RCADPointArray.Add(this.RXaSKMypl[5]);
            this.RXaSKMypl[6] = IntersectAsymmetricOffsets(points[face.ua], points[face.K6HftKVad], points[face.cSqs4SQOT],
                                                            e2, k.sw);
            RCADPointArray.Add(this.RXaSKMypl[6]);

            // Reversing for a mirrored wall keeps the point order consistent with the mirrored
            // outline; it must follow all Add calls so the whole path is flipped.
            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.FlagsValue, RCADPointArray.ToArray());
            output.BYvCZposx.Add((global::Geometry.Routing.RouteData)rebar);
            // This flag is appended in step with the route above, so output.ahp and
            // output.BYvCZposx stay index-aligned; adding one without the other breaks that
            // pairing.
            output.ahp.Add(true);

            // The second bar uses the other diameter lookup, so D and e2 are recomputed before any
            // of its geometry; reusing the first bar's values would inset it by the wrong amount.
            D = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
            e2 = k.sw + 0.5 * D;

            // The lower vertical limit is lifted by the first bar's diameter so the two bars do
            // not overlap in height; e.g. bzz = 0, sw = 50, D = 16 and a first diameter of 20 give
            // 0 + 58 + 20 = 78.
            PointsZ = new double[2] {
                bzz + e2 + this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(),
                bzz + j.BYvCZposx.wjPWQiKxr - e2 };

            LengthCurv = new double[1] { k.GcOBUvRxt };

            piece = new HatchData.CurveSource();
            piece.BYvCZposx = new double[3];
            this.layerOffsets.CopyTo(piece.BYvCZposx, 0);
            Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.ctPoIEi4v = Dec.UBaltatDT();

            rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray = new RCADPointArray();
            this.RXaSKMypl[7] = IntersectOffsetLines(points[face.MvRMmyEeH], points[face.uW2lIfgoS], points[face.ouoDxdABR],
                                                                e2);
            vectors[1] = new RCADVector(points[face.MvRMmyEeH], points[face.uW2lIfgoS]);
            vectors[1] = vectors[1].Unitary;
            vectors[1] = vectors[1] * (k.tFy9lySio - 0.5 * D);
            // With no positive leg length, point 8 equals point 7 and only one of them is added,
            // so a zero or negative length never produces a zero-length or reversed segment.
            if (k.tFy9lySio > 0)
                this.RXaSKMypl[8] = this.RXaSKMypl[7] + vectors[1];
            else
                this.RXaSKMypl[8] = this.RXaSKMypl[7];
            RCADPointArray.Add(this.RXaSKMypl[8]);
            if (k.tFy9lySio > 0)
                RCADPointArray.Add(this.RXaSKMypl[7]);
            this.RXaSKMypl[9] = IntersectOffsetLines(points[face.ouoDxdABR], points[face.MvRMmyEeH], points[face.RcbeOF4cI],
                                                                e2);
            RCADPointArray.Add(this.RXaSKMypl[9]);
            vectors[2] = new RCADVector(points[face.ouoDxdABR], points[face.RcbeOF4cI]);
            vectors[3] = new RCADVector(points[face.ua], points[face.cSqs4SQOT]);
            // Point 10 is where the two face lines meet when extended, and it is used as a virtual
            // corner because the real outline has no vertex there.
            this.RXaSKMypl[10] = Rcad.Common.RCADGeom.Intersection(vectors[2], vectors[3]);
            this.RXaSKMypl[11] = IntersectAsymmetricOffsets(this.RXaSKMypl[10], points[face.ouoDxdABR], points[face.cSqs4SQOT],
                                                                e2, r - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[11]);
            vectors[4] = new RCADVector(points[face.ua], points[face.cSqs4SQOT]);
            vectors[4] = vectors[4].Unitary;
            vectors[4] = vectors[4] * (k.YJ7KIdW8s - 0.5 * D);
            this.RXaSKMypl[12] = this.RXaSKMypl[11] + vectors[4];
            RCADPointArray.Add(this.RXaSKMypl[12]);

            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.Ordinal, RCADPointArray.ToArray());
            output.BYvCZposx.Add((global::Geometry.Routing.RouteData)rebar);
            output.ahp.Add(true);

            // e spans the two corners on either side of the virtual corner for the outer layout.
            e = new RCADVector(this.RXaSKMypl[9], this.RXaSKMypl[11]);
        }

        private void BuildInnerPath(ref double a, ref double b,
                ref Rcad.Common.RCADVector c, ref double d, ref Rcad.Common.RCADVector e, ref double h)
        {
            global::Drawing.Styles.WallData.ConnectorStyle j = this.model.K6HftKVad;
            global::Drawing.Styles.WallData.WallParameters k = this.model.sftV5cShX;

            // In this layout both a and b take the larger of the two diameters, so the later
            // spacing uses whichever bar is thicker.
            a = Math.Max(this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(),
                         this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
            b = a;
            d = 0;
            c = null;
            h = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT();

            // The face's points
            PointIndexing.PointIndex face = pointIndex;
            double bzz = points[face.cSqs4SQOT].Z;
            double r = k.sw + Math.Max(
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.wjPWQiKxr).cSqs4SQOT(),
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT());
            // The cover on these faces clears the largest of both bar diameters and, only when the
            // style flag is set, the extra diameter from gvk3It1sN.
            double z = k.sw + Math.Max(
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(),
                Math.Max(
                this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT(),
                j.BYvCZposx.b8DXWjXJc ? this.model.kMAtMhZO3.RcbeOF4cI(this.model.gvk3It1sN.tp).cSqs4SQOT() : 0));
            double D = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT();
            double e2 = k.sw + 0.5 * D;

            double[] PointsZ = new double[2] {
                bzz + e2,
                bzz + j.BYvCZposx.wjPWQiKxr - e2
                    - this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT() };

            double[] LengthCurv = new double[1] { k.xkqdGp1o5 };

            HatchData.CurveSource piece
                = new HatchData.CurveSource();
            piece.BYvCZposx = new double[3];
            this.layerOffsets.CopyTo(piece.BYvCZposx, 0);
            CurveMath.SplineBuilder Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.ctPoIEi4v = Dec.UBaltatDT();

            HatchData.CurveSource rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray RCADPointArray = new RCADPointArray();
            vectors[0] = new RCADVector(points[face.ouoDxdABR], points[face.RcbeOF4cI]);
            vectors[1] = new RCADVector(points[face.ua], points[face.cSqs4SQOT]);
            this.RXaSKMypl[0] = Rcad.Common.RCADGeom.Intersection(vectors[0], vectors[1]);
            this.RXaSKMypl[1] = IntersectOffsetLines(this.RXaSKMypl[0], points[face.ouoDxdABR], points[face.cSqs4SQOT],
                                                                r - 0.5 * D);
            // The normal is flipped for mirrored walls so the construction lines stay on the
            // concrete side of the face.
            vectors[2] = vectors[1].Normal * (this.isMirrored ? -1 : 1);
            this.lines[0] = vectors[2].ToLine();
            this.lines[0].MoveTo(points[face.RcbeOF4cI]);
            vectors[2] = vectors[2].Unitary;
            // Point 2 is first set a distance k.fU6kLniIg + e2 off the face, then replaced by the
            // crossing of a line through it with the face line; only the second value is used.
            vectors[2] = vectors[2] * (k.fU6kLniIg + e2);
            this.RXaSKMypl[2] = points[face.RcbeOF4cI] + vectors[2];
            vectors[3] = vectors[2].Normal * (this.isMirrored ? -1 : 1);
            this.lines[1] = vectors[3].ToLine();
            this.lines[1].MoveTo(this.RXaSKMypl[2]);
            this.lines[2] = vectors[0].ToLine();
            this.RXaSKMypl[2] = Rcad.Common.RCADGeom.Intersection(this.lines[1], this.lines[2]);
            vectors[4] = vectors[0].Normal * (this.isMirrored ? -1 : 1);
            // A short 0.1 step along the face normal just gives a second point to define a
            // direction line for the offset intersection; its length does not affect the result.
            vectors[4] = vectors[4].Unitary * 0.1;
            this.RXaSKMypl[4] = this.RXaSKMypl[2] + vectors[4];
            this.RXaSKMypl[3] = IntersectOffsetLines(this.RXaSKMypl[2], this.RXaSKMypl[4],
                                                                points[face.RcbeOF4cI], r - 0.5 * D);
            // Point 3 is added before point 1 so the path begins at the free end of the leg and
            // runs toward the corner.
            RCADPointArray.Add(this.RXaSKMypl[3]);
            RCADPointArray.Add(this.RXaSKMypl[1]);
            this.RXaSKMypl[5] = IntersectOffsetLines(points[face.cSqs4SQOT], points[face.ua], points[face.wjPWQiKxr],
                                                                r - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[5]);
            this.RXaSKMypl[6] = IntersectAsymmetricOffsets(points[face.wjPWQiKxr], points[face.cSqs4SQOT], points[face.uW2lIfgoS],
                                                            r - 0.5 * D, z - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[6]);
            this.RXaSKMypl[7] = OffsetMidpoint(points[face.uW2lIfgoS], points[face.wjPWQiKxr], true, z - D, D);
            RCADPointArray.Add(this.RXaSKMypl[7]);
            this.RXaSKMypl[8] = OffsetMidpoint(points[face.RcbeOF4cI], points[face.K6HftKVad], false, z - D, D);
            RCADPointArray.Add(this.RXaSKMypl[8]);
            this.RXaSKMypl[9] = IntersectAsymmetricOffsets(points[face.K6HftKVad], points[face.RcbeOF4cI], points[face.ua],
                                                            z - 0.5 * D, r - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[9]);
            this.RXaSKMypl[10] = IntersectAsymmetricOffsets(points[face.ua], points[face.K6HftKVad], points[face.cSqs4SQOT],
                                                            r - 0.5 * D, k.sw);
            RCADPointArray.Add(this.RXaSKMypl[10]);

            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.FlagsValue, RCADPointArray.ToArray());
            output.BYvCZposx.Add((global::Geometry.Routing.RouteData)rebar);
            output.ahp.Add(true);

            D = this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.XDGHjSugc).cSqs4SQOT();
            e2 = k.sw + 0.5 * D;

            PointsZ = new double[2] {
                bzz + e2 + this.model.kMAtMhZO3.RcbeOF4cI(this.model.sftV5cShX.ZDhOj9GEU).cSqs4SQOT(),
                bzz + j.BYvCZposx.wjPWQiKxr - e2 };

            LengthCurv = new double[1] { k.GcOBUvRxt };

            piece = new HatchData.CurveSource();
            piece.BYvCZposx = new double[3];
            this.layerOffsets.CopyTo(piece.BYvCZposx, 0);
            Dec = new CurveMath.SplineBuilder(PointsZ, LengthCurv);
            piece.ctPoIEi4v = Dec.UBaltatDT();

            rebar = new HatchData.CurveSource();
            rebar.setValue = piece;

            RCADPointArray = new RCADPointArray();
            // The first offset here is e2 - 0.5 * D, half a diameter less than the e2 used on the
            // adjoining face.
            this.RXaSKMypl[11] = IntersectAsymmetricOffsets(points[face.MvRMmyEeH], points[face.uW2lIfgoS], points[face.ouoDxdABR],
                                                                e2 - 0.5 * D, e2);
            RCADPointArray.Add(this.RXaSKMypl[11]);
            this.RXaSKMypl[12] = IntersectAsymmetricOffsets(points[face.ouoDxdABR], points[face.MvRMmyEeH], points[face.RcbeOF4cI],
                                                                e2, r - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[12]);
            // This reuses point 0 from the first bar, so the first bar must be built before this
            // one.
            this.RXaSKMypl[13] = IntersectOffsetLines(this.RXaSKMypl[0], points[face.ouoDxdABR], points[face.cSqs4SQOT],
                                                                r - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[13]);
            this.RXaSKMypl[14] = IntersectOffsetLines(points[face.cSqs4SQOT], points[face.ua], points[face.wjPWQiKxr],
                                                                r - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[14]);
            this.RXaSKMypl[15] = IntersectAsymmetricOffsets(points[face.wjPWQiKxr], points[face.cSqs4SQOT], points[face.uW2lIfgoS],
                                                             r - 0.5 * D, z - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[15]);
            this.RXaSKMypl[16] = OffsetMidpoint(points[face.uW2lIfgoS], points[face.wjPWQiKxr], true, z - D, D);
            RCADPointArray.Add(this.RXaSKMypl[16]);
            this.RXaSKMypl[17] = OffsetMidpoint(points[face.RcbeOF4cI], points[face.K6HftKVad], false, z - D, D);
            RCADPointArray.Add(this.RXaSKMypl[17]);
            this.RXaSKMypl[18] = IntersectAsymmetricOffsets(points[face.K6HftKVad], points[face.RcbeOF4cI], points[face.ua],
                                                            r - 0.5 * D, z - 0.5 * D);
            RCADPointArray.Add(this.RXaSKMypl[18]);
            this.RXaSKMypl[19] = IntersectAsymmetricOffsets(points[face.ua], points[face.K6HftKVad], points[face.cSqs4SQOT],
                                                            r - 0.5 * D, k.sw);
            RCADPointArray.Add(this.RXaSKMypl[19]);

            if (isMirrored) RCADPointArray.Reverse();

            AddOffsetSegment(rebar, layers.Ordinal, RCADPointArray.ToArray());
            output.BYvCZposx.Add((global::Geometry.Routing.RouteData)rebar);
            output.ahp.Add(true);

            // e spans the two points on either side of the virtual corner for the inner layout.
            e = new RCADVector(this.RXaSKMypl[12], this.RXaSKMypl[13]);
        }
    }
}
