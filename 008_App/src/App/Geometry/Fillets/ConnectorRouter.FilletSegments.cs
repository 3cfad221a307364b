using System.Collections.Generic;
using Rcad.Common;
namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {
        /// <summary>
        /// Метод формирует геометрические данные перемычек и кронштейнов по рядам армирования.
        /// </summary>
        /// <param name="e"> - максимальный шаг отгибов, </param>
        /// <param name="i"> - направляющий вектор осевых линий отгибов.</param>
        /// <param name="m"> - размер консоли кронштейна (если она есть), </param>
        /// <param name="n"> - направляющий вектор осевых линий кронштейна, </param>
        /// <param name="r"> - множество вершин осевой линии фонового армирования,</param>
        /// <param name="u"> - множество вершин осевой линии армирования кронштейнов,</param>
        /// <param name="w"> - множество вершин первого ряда, </param>
        /// <param name="x"> - множество вершин второго ряда, </param>
        /// <param name="y"> - множество вершин третьего ряда. </param>
        /// <param name="z"> - множество векторов нормали для w, </param>
        /// <param name="as"> - множество векторов нормали для x, </param>
        /// <param name="bf"> - множество векторов нормали для y.</param>
        bool BuildFilletSegments(double[] a, double[] b, double c, double d, double e, double h, RCADVector i, double m, RCADVector n,
        double p, ref List<RCADPoint> r, ref List<RCADPoint> u, ref List<RCADPoint> w, ref List<RCADPoint> x, ref
        List<RCADPoint> y, ref List<RCADVector> z, ref List<RCADVector> @as, ref List<RCADVector> bf)
        {
            // Builds centre-line points and matching normals for up to Counts.Start layers (at
            // most three); returns false and fills nothing when Counts.Start is zero or less.
            Drawing.Styles.WallData.ConnectorStyle inputDTD = model.WallGeometry;
            Drawing.Styles.WallData.WallParameters task = model.MainBars;
            Drawing.Styles.WallData.DistributionBarSet auxInputDTD = model.DistributionBars;
            Drawing.Styles.WallData.FlangeSection curColumn = model.Flange;
            PointIndexing.PointIndex aux = pointIndex;

            // r, u, w, x and y are replaced with new lists on every call, but z, @as and bf are
            // only appended to, so the caller must pass them in non-null and empty, or earlier
            // normals will sit ahead of the new points.
            r = new List<RCADPoint>();
            u = new List<RCADPoint>();
            w = new List<RCADPoint>();
            x = new List<RCADPoint>();
            y = new List<RCADPoint>();

            // tP holds the last link or bracket point of the current layer; the sampling step
            // after each layer starts from it, so it must be set in both branches before that
            // step.
            RCADPoint tP = null;
            RCADVector rcadV = new RCADVector();
            List<RCADPoint> pts = null;

            if (inputDTD.Options.Mode > 0)
            {
                // Distance from the wall centre to the flange corner, used as the base offset for
                // every link in all three layers.
                double halfDiagonal = model.Center.VectorTo(curColumn.Corner).GetLength();         // половина diagonal длинна колонны

                // layers.Length indexes one past the end of layers, so layers2 must hold at least
                // layers.Length + 1 items.
                double cover = layers2.Entries[layers.Length].Diameter;   // размер защитного слоя для первого ряда


                // Kind above 1 builds the inclined and horizontal links from the indexed points;
                // otherwise the bar runs between cornerPoints, with a bracket at the far end.
                if (curColumn.FirstCount > 1)
                {
                    // первая наклонная перемычка;
                    r.Add(ComputeCornerPointAltWithNormal(cornerPoints[1], points[aux.KeyIndices[0][1]], points[aux.BackBaseIndex], task.Cover + halfDiagonal,
                    m > 0.0 ? d : task.Cover + halfDiagonal, 0d, h, cover, false, ref rcadV));
                    // With no direction for the inclined link, its point also starts the first
                    // layer path; with a direction it goes only into r.
                    if (i == null)
                    {
                        // Each point added to w gets exactly one normal in z, so both lists stay
                        // the same length and share indices.
                        w.Add(r[r.Count - 1]);
                        z.Add(rcadV);
                    }

                    // первая горизонтальная перемычка;
                    tP = ComputeCornerPointAltWithNormal(points[aux.KeyIndices[0][1]], points[aux.KeyIndices[0][0]], points[aux.KeyIndices[0][2]], task.Cover + halfDiagonal,
                           task.Cover + halfDiagonal, 0d, h, cover, false, ref rcadV);
                    w.Add(tP);
                    z.Add(rcadV);
                }
                else
                {
                    // An inclined-link point built this way leaves rcadV holding the normal from
                    // FindFilletCenterWithOffset, which the sampling step below may reuse.
                    if (i != null)
                        // первая наклонная перемычка;
                        r.Add(FindFilletCenterWithOffset(i, cornerPoints[2], cornerPoints[0], m,
                        halfDiagonal, h, true, false, ref rcadV));
                    else
                    {
                        // Half a bar thickness along the span from cornerPoints[2] toward
                        // cornerPoints[0], then half of (halfDiagonal + h) across it, with the
                        // side flipped when the layout is mirrored. Example: halfDiagonal 300 and
                        // h 20 give an offset of 160 across and 10 along.
                        vectors[10] = new RCADVector(cornerPoints[2], cornerPoints[0]).Unitary * 0.5 * h;
                        vectors[11] = vectors[10].Normal.Unitary * (0.5 * (halfDiagonal + h)) * (isMirrored ? -1 : 1);
                        tP = new RCADPoint(cornerPoints[2] + vectors[11] + vectors[10]);
                        r.Add(tP);
                        w.Add(tP);

                        rcadV = vectors[11].Unitary;
                        z.Add(rcadV);
                    }

                    // первый кронштейн;
                    vectors[10] = new RCADVector(cornerPoints[2], cornerPoints[0]).Unitary * 0.5 * h;
                    vectors[11] = vectors[10].Normal.Unitary * (0.5 * (halfDiagonal + h)) * (isMirrored ? -1 : 1);
                    // The bracket point sits at the other end of the span, so the along-span half
                    // thickness is subtracted, pulling it back toward cornerPoints[2].
                    tP = new RCADPoint(cornerPoints[0] + vectors[11] - vectors[10]);
                    w.Add(tP);

                    rcadV = vectors[11].Unitary;
                    z.Add(rcadV);
                }
                // перемычка из фоновой стержневой арматуры, соединяющая наклонную перемычку с кронштейном
                u.Add(FindFilletCenter(n,
                cornerPoints[2], cornerPoints[0], p, halfDiagonal, h, false, false));
                // Intermediate points are added only when the gap from the last link or bracket
                // point to the joining bar exceeds the maximum step e; shorter gaps get no extra
                // points.
                if (PointDistance(tP, u[u.Count - 1]) > e)
                {
                    // u[0] is the joining-bar point of the first layer; the later layers use u[1]
                    // and u[2], so u must gain exactly one point per layer in order.
                    pts = SampleOffsetAlongSpanWithNormal(cornerPoints[1], points[aux.KeyIndices[0][1]], tP, u[0], task.Cover,
                    halfDiagonal, h, cover, e, true, true, ref rcadV);
                    w.AddRange(pts);
                    // All sampled points share the one normal that the sampling call returns.
                    for (int k = 0; k < pts.Count; k++)
                        z.Add(rcadV);
                }



                // Second layer: cornerPoints 3 to 5, RowIndices[1] and vectors 12 and 13, output
                // to x and @as.
                if (inputDTD.Options.Mode > 1)
                {
                    if (curColumn.FirstCount > 1)
                    {
                        // вторая наклонная перемычка;
                        r.Add(ComputeCornerPointAltWithNormal(cornerPoints[4], points[aux.BackBaseIndex], points[aux.KeyIndices[1][1]], task.Cover + halfDiagonal,
                        m > 0.0 ? d : task.Cover + halfDiagonal, 0.0, h, cover, false, ref rcadV));
                        if (i == null)
                        {
                            x.Add(r[r.Count - 1]);
                            @as.Add(rcadV);
                        }
                        // вторая горизонтальная перемычка;
                        tP = ComputeCornerPointAltWithNormal(points[aux.KeyIndices[1][1]], points[aux.KeyIndices[1][0]], points[aux.KeyIndices[1][2]], task.Cover + halfDiagonal,
                    task.Cover + halfDiagonal, 0.0, h, cover, false, ref rcadV);
                        x.Add(tP);
                        @as.Add(rcadV);
                    }
                    else
                    {
                        // FindFilletCenter returns no normal here, so rcadV keeps whatever normal
                        // the first layer left in it.
                        if (i != null)
                            // вторая наклонная перемычка;
                            r.Add(FindFilletCenter(i, cornerPoints[5], cornerPoints[3], m,
                            halfDiagonal, h, true, false));
                        else
                        {
                            vectors[12] = new RCADVector(cornerPoints[5], cornerPoints[3]).Unitary * 0.5 * h;
                            vectors[13] = vectors[12].Normal.Unitary * (0.5 * (halfDiagonal + h))
                                * (isMirrored ? -1 : 1);
                            tP = new RCADPoint(cornerPoints[5] + vectors[13] + vectors[12]);
                            r.Add(tP);
                            x.Add(tP);

                            rcadV = vectors[13].Unitary;
                            @as.Add(rcadV);
                        }

                        // второй кронштейн;
                        vectors[12] = new RCADVector(cornerPoints[5], cornerPoints[3]).Unitary * 0.5 * h;
                        vectors[13] = vectors[12].Normal.Unitary * (0.5 * (halfDiagonal + h))
                            * (isMirrored ? -1 : 1);
                        tP = new RCADPoint(cornerPoints[3] + vectors[13] - vectors[12]);
                        x.Add(tP);

                        rcadV = vectors[13].Unitary;
                        @as.Add(rcadV);
                    }
                    // перемычка из фоновой стержневой арматуры, соединяющая наклонную перемычку с кронштейном;
                    u.Add(FindFilletCenter(n, cornerPoints[5], cornerPoints[3], p,
                    halfDiagonal, h, false, false));
                    if (PointDistance(tP, u[1]) > e)
                    {
                        pts = SampleOffsetAlongSpanWithNormal(cornerPoints[4], points[aux.KeyIndices[1][1]],
                            tP, u[1], task.Cover, halfDiagonal, h, cover, e, true, true, ref rcadV);
                        x.AddRange(pts);
                        for (int k = 0; k < pts.Count; k++)
                            @as.Add(rcadV);
                    }
                }




                // Third layer: cornerPoints 6 to 8, RowIndices[2] and vectors 14 and 15, output to
                // y and bf.
                if (inputDTD.Options.Mode > 2)
                {
                    if (curColumn.FirstCount > 1)
                    {
                        // третья наклонная перемычка;
                        r.Add(ComputeCornerPointAltWithNormal(cornerPoints[7], points[aux.BackBaseIndex], points[aux.KeyIndices[2][1]], task.Cover + halfDiagonal,
                        m > 0.0 ? d : task.Cover + halfDiagonal, 0.0, h, cover, false, ref rcadV));

                        if (i == null)
                        {
                            y.Add(r[r.Count - 1]);
                            bf.Add(rcadV);
                        }
                        // третья горизонтальная перемычка;
                        tP = ComputeCornerPointAltWithNormal(points[aux.KeyIndices[2][1]], points[aux.KeyIndices[2][0]], points[aux.KeyIndices[2][2]], task.Cover + halfDiagonal,
                        task.Cover + halfDiagonal, 0.0, h, cover, false, ref rcadV);
                        y.Add(tP);
                        bf.Add(rcadV);
                    }
                    else
                    {
                        if (i != null)
                            // третья наклонная перемычка;
                            r.Add(FindFilletCenterWithOffset(i, cornerPoints[8], cornerPoints[6], m,
                            halfDiagonal, h, true, false, ref rcadV));
                        else
                        {
                            vectors[14] = new RCADVector(cornerPoints[8], cornerPoints[6]).Unitary * 0.5 * h;
                            vectors[15] = vectors[14].Normal.Unitary * (0.5 * (halfDiagonal + h))
                                     * (isMirrored ? -1 : 1);
                            tP = new RCADPoint(cornerPoints[8] + vectors[15] + vectors[14]);
                            r.Add(tP);
                            y.Add(tP);

                            rcadV = vectors[15].Unitary;
                            bf.Add(rcadV);
                        }

                        // третий кронштейн;
                        vectors[14] = new RCADVector(cornerPoints[8], cornerPoints[6]).Unitary * 0.5 * h;
                        vectors[15] = vectors[14].Normal.Unitary * (0.5 * (halfDiagonal + h))
                            * (isMirrored ? -1 : 1);
                        tP = new RCADPoint(cornerPoints[6] + vectors[15] - vectors[14]);
                        y.Add(tP);

                        rcadV = vectors[15].Unitary;
                        bf.Add(rcadV);
                    }
                    // перемычка из фоновой стержневой арматуры, соединяющая наклонную перемычку с кронштейном;
                    u.Add(FindFilletCenter(n, cornerPoints[8], cornerPoints[6], p,
                    halfDiagonal, h, false, false));
                    if (PointDistance(tP, u[2]) > e)
                    {
                        pts = SampleOffsetAlongSpanWithNormal(cornerPoints[7], points[aux.KeyIndices[2][1]], tP, u[2], task.Cover,
                        halfDiagonal, h, cover, e, true, true, ref rcadV);
                        y.AddRange(pts);
                        for (int k = 0; k < pts.Count; k++)
                            bf.Add(rcadV);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Метод формирует геометрические данные начальной полосы армирования.
        /// </summary>
        /// <param name="i"> - первая опорная точка для построения армирования, </param>
        /// <param name="m"> - вторая опорная точка, </param>
        /// <param name="n"> - множество векторов нормали.</param>
        List<RCADPoint> BuildStartFillet(double[] a, double[] b, double c, double d, double e, double h,
        ref RCADPoint i, ref RCADPoint m, ref List<RCADVector> n)
        {
            // Builds the starting strip between two trimmed corner points; returns an empty list
            // and sets i and m to null when the wall has no strip.
            _ = model.WallGeometry;
            Drawing.Styles.WallData.WallParameters task = model.MainBars;
            Drawing.Styles.WallData.DistributionBarSet auxInputDTD = model.DistributionBars;
            PointIndexing.PointIndex aux = pointIndex;
            i = null;
            m = null;
            List<RCADPoint> r = new List<RCADPoint>();
            RCADVector rcadV = new RCADVector();

            if (task.FrontHooked)
            {
                // первоначальные точки полосы;
                trimPoints[0] = ComputeCornerPoint(points[aux.FrontEdgeIndex], points[aux.FrontToeIndex],
                    points[aux.FrontBaseIndex], c + b[0], 0.0, h, a[0], false);
                trimPoints[1] = ComputeCornerPointAlt(points[aux.FrontToeIndex], points[aux.BackToeIndex],
                    points[aux.FrontEdgeIndex], c + b[0], d, 0.0, h, a[0], false);
                // построение полосы с пересечением
                r = SampleOffsetAlongSpanWithNormal(points[aux.FrontEdgeIndex], points[aux.FrontToeIndex],
                    trimPoints[0], trimPoints[1], task.Cover, b[0], h, a[0], auxInputDTD.Spacing3,
                    false, false, ref rcadV);
                // n is appended to and not cleared, so its count matches r only if it comes in
                // empty.
                for (int k = 0; k < r.Count; k++)
                    n.Add(rcadV);

                i = trimPoints[0];
                m = trimPoints[1];
            }
            return r;
        }

        /// <summary>
        /// Метод формирует точки пересечения пути по набору опорных точек с плоскостями армирования.
        /// </summary>
        /// <param name="a"> - размер разбиения, </param>
        /// <param name="c"> - первая опорная точка пути, </param>
        /// <param name="d"> - вторая опорная точка путия, </param>
        /// <param name="h"> - множество опорных точек пути, </param>
        /// <param name="i"> - начальная точка пути, </param>
        /// <param name="m"> - true - начальная точка добавляется, </param>
        /// <param name="n"> - true - конечная точка добавляется, </param>
        /// <param name="p"> - конечная точка пути, </param>
        /// <param name="r"> - множество векторов нормали.</param>
        List<RCADPoint> ClipPolylineBelowLevel(double a, double b, RCADPoint c, RCADPoint d, double e, List<RCADPoint> h, RCADPoint i,
        bool m, bool n, RCADPoint p, ref List<RCADVector> r)
        {
            // Walks h from i, filling gaps longer than a with sampled points. The result stays
            // paired with normals in r, which starts with +X.
            List<RCADPoint> u = new List<RCADPoint>();
            RCADPoint pt = i;
            RCADPoint nxt = new RCADPoint(pt);
            List<RCADPoint> pts = null;
            RCADVector rcadV = new RCADVector(1d, 0, 0);

            if (m)
            {
                u.Add(pt);
                r.Add(rcadV);
            }

            if (model.WallGeometry.Options.Mode > 0)
            {
                for (int i_ = 0; i_ < h.Count; i_++)
                {
                    // While the end point is still pending, the first segment that crosses below
                    // p.Y is cut at p. p is added once, then n is cleared so the tail below will
                    // not add it again.
                    if (n)
                        if (pt.Y > p.Y && h[i_].Y < p.Y)
                        {
                            // точка пересечения с пльоскостью, проходящей через ординату p.Y
                            nxt = p;
                            if (PointDistance(pt, nxt) > a)
                            {
                                // точки, соединяющие предыдущую точку и новую, с учетом заусеного расстояния
                                pts = SampleOffsetAlongSpanWithNormal(c, d, pt, nxt,
                                0.5 * (e + b), 0, 0, 0, a, true, true, ref rcadV);
                                u.AddRange(pts);
                                for (int k = 0; k < pts.Count; k++)
                                    r.Add(rcadV);
                            }
                            u.Add(new RCADPoint(nxt));
                            r.Add(rcadV);
                            pt = new RCADPoint(nxt);

                            n = false;
                        }
                    nxt = h[i_];
                    // Gap filling happens only while the current point is above p.Y. Points of h
                    // below the level are still appended, but without intermediate points.
                    if (p.Y < pt.Y && PointDistance(pt, nxt) > a)
                    {
                        pts = SampleOffsetAlongSpanWithNormal(c, d, pt, nxt,
                                0.5 * (e + b), 0, 0, 0, a, true, true, ref rcadV);
                        u.AddRange(pts);
                        for (int k = 0; k < pts.Count; k++)
                            r.Add(rcadV);
                    }
                    u.Add(new RCADPoint(nxt));
                    r.Add(rcadV);
                    pt = new RCADPoint(nxt);
                }
            }

            // Fills the last stretch to p only when it lies below the current point and is longer
            // than a.
            if (p.Y < pt.Y && PointDistance(pt, p) > a)
            {
                pts = SampleOffsetAlongSpanWithNormal(c, d, pt, p, 0.5 * (e + b), 0, 0, 0, a, true, true, ref rcadV);
                u.AddRange(pts);
                for (int k = 0; k < pts.Count; k++)
                    r.Add(rcadV);
            }
            if (n)
            {
                u.Add(p);
                r.Add(rcadV);
            }

            return u;
        }

        /// <summary>
        /// Метод формирует точки пересечения пути по набору опорных точек с плоскостями армирования.
        /// </summary>
        /// <param name="a"> - размер разбиения, </param>
        /// <param name="c"> - первая опорная точка пути, </param>
        /// <param name="d"> - вторая опорная точка путия, </param>
        /// <param name="h"> - множество опорных точек пути, </param>
        /// <param name="i"> - начальная точка пути, </param>
        /// <param name="m"> - true - начальная точка добавляется, </param>
        /// <param name="n"> - конечная точка пути,</param>
        /// <param name="p"> - множество векторов нормали.</param>
        List<RCADPoint> ConnectPolylineSegments(double a, double b, RCADPoint c, RCADPoint d, double e, List<RCADPoint> h,
        RCADPoint i, bool m, RCADPoint n, ref List<RCADVector> p)
        {
            // Same walk as ClipPolylineBelowLevel without the level cut; every point gets its
            // normal in p, starting with +X.
            List<RCADPoint> r = new List<RCADPoint>();
            RCADPoint pt = i;
            RCADPoint nxt = new RCADPoint(pt);
            List<RCADPoint> pts = null;
            RCADVector rcadV = new RCADVector(1d, 0, 0);

            if (m)
            {
                r.Add(pt);
                p.Add(rcadV);
            }

            // With no layers the points of h are skipped, and only the start point and the stretch
            // to n are kept.
            if (model.WallGeometry.Options.Mode > 0)
            {
                for (int i_ = 0; i_ < h.Count; i_++)
                {
                    nxt = h[i_];
                    if (PointDistance(pt, nxt) > a)
                    {
                        // The start flag is false, so each sampled run leaves out its first
                        // endpoint, since pt has already been added.
                        pts = SampleOffsetAlongSpanWithNormal(c, d, pt, nxt,
                                0.5 * (e + b), 0, 0, 0, a, false, true, ref rcadV);
                        r.AddRange(pts);
                        for (int k = 0; k < pts.Count; k++)
                            p.Add(rcadV);
                    }
                    r.Add(new RCADPoint(nxt));
                    p.Add(rcadV);
                    pt = new RCADPoint(nxt);
                }
            }

            // The end point n itself is never appended; only the points sampled toward it are.
            if (PointDistance(pt, n) > a)
            {
                pts = SampleOffsetAlongSpanWithNormal(c, d, pt, n, 0.5 * (e + b), 0, 0, 0, a, false, true, ref rcadV);
                r.AddRange(pts);
                for (int k = 0; k < pts.Count; k++)
                    p.Add(rcadV);
            }
            return r;
        }
    }
}
