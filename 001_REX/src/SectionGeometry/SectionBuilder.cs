/*
 * Computes the reinforcement of one column cross-section (stirrup curves, how they stack along the
 * column height, and the longitudinal bars) and gathers it in a ReinforcementParameters value.
 * BuildSection stores the profile and bar entries in fields and normalises the contour: it
 * reverses an open rectangle, or searches a T or L contour for the vertex whose side lengths match
 * calcPar.Offsets. It then runs, per section type, a stirrup builder, BuildStirrupLayouts and a
 * bar placer ending in CreateBars, each step reading what the earlier one wrote into result. T and
 * L code addresses vertices relative to SegmentIndex through WrapIndex, and OffsetCorner,
 * IntersectOffsets and DistributePoints turn contour and stirrup points into bar positions with
 * offset directions. SetRequest runs only the normalisation so the Get…Dimensions methods can
 * measure the contour, BuildFromLists packs ready-made lists, and every call overwrites the shared
 * fields, so an instance handles one section at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NumericBuffers;
using Rcad.Common;
using REX.Common.Geometry;
using RebarBending;
using RebarBending.Shapes;
using ReinforcementResults;

namespace SectionGeometry
{
    /// <summary>
    /// Построение геометрии армирования сечения колонны: контуров хомутов, их раскладки по высоте и продольных стержней.
    /// </summary>
    class SectionBuilder
    {
        /// <summary>
        /// Working copy of the section profile, assigned only by BuildSection or SetRequest.
        /// ReverseContour, FindStartVertex and the T and L stirrup builders change it, and both
        /// Get…Dimensions methods read it, so one of the two setters must run first.
        /// </summary>
        private SectionModels.SectionProfile calcPar;

        /// <summary>
        /// Bar entries indexed by calcPar.StirrupIndex for stirrups, calcPar.SegmentCount for
        /// longitudinal bars and calcPar.LayerIndex for lap bars. Only BuildSection assigns it;
        /// SetRequest does not touch it.
        /// </summary>
        private ShapeEntry fittingPar;

        /// <summary>
        /// Result being filled. The stirrup builders set StirrupCount and StirrupCurves,
        /// BuildStirrupLayouts adds StirrupLayouts and Orientation, and CreateBars adds the bar
        /// arrays.
        /// </summary>
        private ReinforcementParameters result;

        /// <summary>
        /// Math helpers shared by every instance through static fields. arrayMath addresses points
        /// in flat x,y,z arrays by 1-based point number, as every call here passes i + 1 for the
        /// i-th point.
        /// </summary>
        static ArrayMath arrayMath = new ArrayMath();

        static VectorMath vectorMath = new VectorMath();

        static ProfileCalculator profileCalculator = new ProfileCalculator();

        /// <summary>
        /// Each of these three holds only the last helper object built. A new instance replaces it
        /// for each stirrup, layout or bar, and its output is copied into result at once.
        /// </summary>
        CurveBuilder curveBuilder;

        OffsetCurve offsetCurve;

        RebarShape rebarShape;

        /// <summary>
        /// Start vertex found by FindStartVertex. The T and L code names every vertex as
        /// WrapIndex(SegmentIndex, k, count), written S+k in the comments below, so S+1 is the next
        /// vertex in the working order and S−1 the one before.
        /// </summary>
        public int SegmentIndex;

        /// <summary>
        /// Set by FindStartVertex: false when the match was found in the stored vertex order, true
        /// when it was found only in the reversed order.
        /// </summary>
        public bool IsFlipped;

        /// <summary>
        /// When true, OffsetCorner swaps the two side points of a corner and IntersectOffsets and
        /// DistributePoints invert their reverse flags, which moves offsets to the other side of
        /// each edge.
        /// </summary>
        public bool IsMirrored;

        /// <summary>
        /// Формирует параметры армирования сечения по исходным данным.
        /// </summary>
        public ReinforcementParameters BuildSection(ref SectionModels.SectionProfile profile, ShapeEntry shapeEntry)
        {
            // Overwriting all three fields and resetting result keeps anything from a previous
            // section from carrying over into this build.
            calcPar = profile;
            fittingPar = shapeEntry;
            result = default(ReinforcementParameters);
            result.SectionType = calcPar.SectionType;

            switch (calcPar.SectionType)
            {
                case REXSectionType.Circular:
                    BuildCircular();
                    break;

                case REXSectionType.Rectangular:
                    // An open rectangular contour is reversed in place, first vertex kept, before
                    // the stirrup is built, so that the edge numbers in Links and the counts in
                    // Indices follow the new order.
                    if (!calcPar.IsClosed) ReverseContour();
                    BuildRectangular();
                    break;

                case REXSectionType.TShape:
                    // If no start vertex matches the expected side lengths, nothing is built and
                    // result carries only the section type.
                    if (FindStartVertex())
                    {
                        BuildTShape();
                    }
                    break;

                case REXSectionType.LShape:
                    if (FindStartVertex())
                    {
                        BuildLShape();
                    }
                    break;
            }

            // Only Count and Degree go back into the caller's profile. BuildTShapeStirrups sets
            // both and BuildLShapeStirrups sets Count; other paths leave them as they came in.
            profile.Count = calcPar.Count;
            profile.Degree = calcPar.Degree;

            return result;
        }

        /// <summary>
        /// Packs already built bar shapes, stirrup curves and per-stirrup layouts into a fresh
        /// result without computing any geometry. SetBarShapes and SetStirrups decide when a list
        /// is skipped.
        /// </summary>
        public ReinforcementParameters BuildFromLists(List<RunState> barShapes, List<CurveSegment> stirrups, List<List<SectionPoint>> layouts)
        {
            result = new ReinforcementParameters();
            SetBarShapes(barShapes);
            SetStirrups(stirrups, layouts);
            return result;
        }

        /// <summary>
        /// Measures an L contour relative to the start vertex, so SetRequest or BuildSection must
        /// have set calcPar and SegmentIndex first. For any other section type the lengths stay 0
        /// and endPt and handlePt stay zero vectors, while centerPoint is still vertex S.
        /// </summary>
        public void GetProfileDimensions(out double longitudinalLength, out double len1, out double len2, out double len3, out double[] endPt, out double[] handlePt, out double[] centerPoint)
        {
            longitudinalLength = 0;
            len1 = 0;
            len2 = 0;
            len3 = 0;
            endPt = new double[3];
            handlePt = new double[3];

            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);

            centerPoint = points[SegmentIndex].ToArray();

            if (calcPar.SectionType == REXSectionType.LShape)
            {
                // len2 is the side S+2→S+3 and len3 the side S+3→S+4.
                len2 = Distance(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);
                len3 = Distance(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);

                // WrapIndex with −1 reaches the vertex before S, so this vector runs along the
                // side that closes the contour at S. Its components, not a point, go out through
                // endPt.
                RCADVector longitudionalVec = new RCADVector(points[WrapIndex(SegmentIndex, 0, points.Count)], points[WrapIndex(SegmentIndex, -1, points.Count)]);

                longitudinalLength = longitudionalVec.Length;
                endPt = longitudionalVec.ToArray();

                // handlePt likewise receives the components of the side S→S+1, and len1 its
                // length.
                RCADVector bandVec = new RCADVector(points[WrapIndex(SegmentIndex, 0, points.Count)], points[WrapIndex(SegmentIndex, 1, points.Count)]);

                len1 = bandVec.Length;
                handlePt = bandVec.ToArray();
            }
        }

        /// <summary>
        /// T-contour counterpart of GetProfileDimensions with the same precondition. p is vertex S
        /// for every type, and the lengths and vectors stay zero unless the section is a T.
        /// </summary>
        public void GetFrameDimensions(out double longitudinalLength, out double len1, out double len2, out double len3, out double len4, out double[] longitudinalEndPt, out double[] len3EndPt, out double[] p)
        {
            longitudinalLength = 0;
            len1 = 0;
            len2 = 0;
            len3 = 0;
            len4 = 0;
            longitudinalEndPt = new double[3];
            len3EndPt = new double[3];

            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);

            p = points[SegmentIndex].ToArray();

            if (calcPar.SectionType == REXSectionType.TShape)
            {
                // With vertices S..S+7, len2 measures S+2→S+3, len3 S+5→S+6 and len4 S+1→S+2.
                len2 = Distance(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);
                len3 = Distance(points[WrapIndex(SegmentIndex, 6, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)]);
                len4 = Distance(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 1, points.Count)]);

                RCADVector longitudionalVec = new RCADVector(points[WrapIndex(SegmentIndex, 0, points.Count)], points[WrapIndex(SegmentIndex, -1, points.Count)]);

                longitudinalLength = longitudionalVec.Length;
                longitudinalEndPt = longitudionalVec.ToArray();

                // len3EndPt takes its components from the side S+2→S+3, the same side len2
                // measures.
                RCADVector len3Vec = new RCADVector(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);

                len3EndPt = len3Vec.ToArray();

                // len1 adds the side S→S+1 to len2. Sides of 200 and 300 give 500.
                len1 = len2 + Distance(points[WrapIndex(SegmentIndex, 0, points.Count)], points[WrapIndex(SegmentIndex, 1, points.Count)]);
            }
        }

        /// <summary>
        /// Runs the contour preparation of BuildSection without building anything, so
        /// GetProfileDimensions and GetFrameDimensions can read calcPar and SegmentIndex
        /// afterwards. Unlike BuildSection it writes nothing back into the profile, and when
        /// FindStartVertex finds no match SegmentIndex keeps its earlier value.
        /// </summary>
        public void SetRequest(ref SectionModels.SectionProfile sectionGeomPar)
        {
            calcPar = sectionGeomPar;

            switch (calcPar.SectionType)
            {
                case REXSectionType.Rectangular:
                    if (!calcPar.IsClosed)
                    {
                        ReverseContour();
                        return;
                    }
                    break;

                case REXSectionType.TShape:
                    FindStartVertex();
                    return;

                case REXSectionType.LShape:
                    FindStartVertex();
                    break;
            }
        }

        /// <summary>
        /// Copies the list into a new array. An empty list leaves BarCount and BarShapes as they
        /// were.
        /// </summary>
        private void SetBarShapes(List<RunState> barShapes)
        {
            if (barShapes.Count != 0)
            {
                result.BarCount = barShapes.Count;
                result.BarShapes = new RunState[barShapes.Count];
                for (int i = 0; i < barShapes.Count; i++)
                {
                    result.BarShapes[i] = barShapes[i];
                }
            }
        }

        private void SetStirrups(List<CurveSegment> stirrups, List<List<SectionPoint>> layouts)
        {
            // Stirrups are copied only when there is at least one and each has its own layout
            // list. Otherwise all stirrup fields of result stay as they were.
            if (stirrups.Count != 0 && stirrups.Count == layouts.Count)
            {
                result.StirrupCount = stirrups.Count;
                result.StirrupCurves = new CurveSegment[stirrups.Count];
                result.StirrupLayouts = new SectionPoint[layouts.Count][];

                for (int i = 0; i < stirrups.Count; i++)
                {
                    result.StirrupCurves[i] = stirrups[i];
                }
                for (int i = 0; i < layouts.Count; i++)
                {
                    List<SectionPoint> units = layouts[i];
                    // An empty layout list leaves its slot in StirrupLayouts null, the default for
                    // an element of a jagged array.
                    if (units.Count != 0)
                    {
                        result.StirrupLayouts[i] = new SectionPoint[units.Count];
                        for (int j = 0; j < units.Count; j++)
                        {
                            result.StirrupLayouts[i][j] = units[j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ищет вершину контура, с которой последовательность длин сторон совпадает с заданной.
        /// </summary>
        /// <returns>true - вершина найдена.</returns>
        private bool FindStartVertex()
        {
            bool found = false;

            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);

            // Tries each vertex j as the start and compares the sides j→j+1, j+1→j+2, … with
            // calcPar.Offsets in turn, wrapping past the last vertex. The first j whose every
            // checked side matches wins.
            for (int j = 0; j < points.Count; j++)
            {
                found = true;

                // Only as many sides as Offsets holds are checked, so a contour may have more
                // vertices than expected lengths.
                for (int i = 0; i < calcPar.Offsets.GetLength(0); i++)
                {
                    int v1 = WrapIndex(j, i, points.Count);
                    int v2 = WrapIndex(j, i + 1, points.Count);

                    double len = Distance(points[v1], points[v2]);

                    // The tolerance is absolute: an expected 300 accepts any measured length from
                    // 299.99 to 300.01.
                    if (Math.Abs(len - calcPar.Offsets[i]) > 0.01)
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    SegmentIndex = j;
                    IsFlipped = false;
                    return true;
                }
            }

            // Second pass: the same search on the reversed vertex order, for contours stored in
            // the opposite direction. The returned index then refers to the reversed order, which
            // becomes the working contour.
            points.Reverse();

            for (int j = 0; j < points.Count; j++)
            {
                found = true;

                for (int i = 0; i < calcPar.Offsets.GetLength(0); i++)
                {
                    int v1 = WrapIndex(j, i, points.Count);
                    int v2 = WrapIndex(j, i + 1, points.Count);

                    double len = Distance(points[v1], points[v2]);

                    if (Math.Abs(len - calcPar.Offsets[i]) > 0.01)
                    {
                        found = false;
                    }
                }

                if (found)
                {
                    SegmentIndex = j;
                    IsFlipped = true;
                    calcPar.ControlPoints = points.ToArray();
                    return true;
                }
            }

            // With no match in either order, SegmentIndex, IsFlipped and the control points keep
            // their earlier values.
            return false;
        }

        /// <summary>
        /// Reverses the contour's vertex order in place while keeping the first vertex first, then
        /// remaps Indices and Links to the new order.
        /// </summary>
        private void ReverseContour()
        {
            double[] pts1 = new double[3];

            int count = calcPar.ControlPoints.Length / 3;

            // Swaps 1-based point i with point count−i+2. With 5 points i runs over 2 and 3,
            // swapping 2↔5 and 3↔4 to give 1,5,4,3,2. With 4 points only 2↔4 is swapped, giving
            // 1,4,3,2.
            for (int i = 2; i <= count / 2d + 0.5; i++)
            {
                arrayMath.CopyPoint(pts1, 1, calcPar.ControlPoints, i);
                arrayMath.CopyPoint(calcPar.ControlPoints, i, calcPar.ControlPoints, count - i + 2);
                arrayMath.CopyPoint(calcPar.ControlPoints, count - i + 2, pts1, 1);
            }

            // Indices is reversed whole over its first count entries, position 0 included, unlike
            // the points.
            for (int i = 0; i < count / 2; i++)
            {
                int r = calcPar.Indices[i];
                calcPar.Indices[i] = calcPar.Indices[count - i - 1];
                calcPar.Indices[count - i - 1] = r;
            }
            // Each link L becomes count−L+1 and the two trade places, so ascending links stay
            // ascending. With 4 points, links {1,3} become {2,4}.
            if (calcPar.Links.Length > 1)
            {
                int rz = calcPar.Links[0];
                calcPar.Links[0] = count - calcPar.Links[1] + 1;
                calcPar.Links[1] = count - rz + 1;
            }
        }

        /// <summary>
        /// Works out the clear height left for stirrups and the stacking of stirrup layers, then
        /// builds one layout per stirrup through OffsetCurve. It sizes its array from
        /// result.StirrupCount, so a stirrup builder must run before it.
        /// </summary>
        private void BuildStirrupLayouts()
        {
            double v1;
            double v2 = 0;

            // v1 starts as StartParameter less Slope (visible case) or Depth, less cover at both
            // ends and one stirrup diameter. StartParameter 3000, Depth 500, Scale 30 and diameter
            // 8 give 3000−500−60−8 = 2432.
            if (calcPar.IsVisible) v1 = calcPar.StartParameter - calcPar.Slope - 2 * calcPar.Scale - fittingPar.Points[calcPar.StirrupIndex].Diameter;
            else v1 = calcPar.StartParameter - calcPar.Depth - 2 * calcPar.Scale - fittingPar.Points[calcPar.StirrupIndex].Diameter;

            // For cranked bars a second bound that subtracts MinX instead of Slope or Depth is
            // computed, and the smaller of the two is kept.
            if (calcPar.Material == MaterialModels.ClearanceRule.Cranked)
            {
                double v1_3 = calcPar.StartParameter - 2 * calcPar.Scale - fittingPar.Points[calcPar.StirrupIndex].Diameter - calcPar.MinX;

                if (v1_3 < v1)
                {
                    v1 = v1_3;
                }
            }

            // Any placement other than Single takes off one more stirrup diameter, so 2432 becomes
            // 2424 in the example.
            if (calcPar.Placement != PlacementModels.ArrangementKind.Single)
            {
                v1 -= fittingPar.Points[calcPar.StirrupIndex].Diameter;
            }

            // A start hook on the longitudinal bar entry shifts the layouts up by half its hook
            // length (v2) and shortens v1 by the same half.
            if (fittingPar.Points[calcPar.SegmentCount].StartHook != 0)
            {
                v2 = fittingPar.Points[calcPar.SegmentCount].HookLength * 0.5;
                v1 -= fittingPar.Points[calcPar.SegmentCount].HookLength * 0.5;
            }

            // An end hook shortens v1 by a further half hook length, but only under the Straight
            // rule.
            if (fittingPar.Points[calcPar.SegmentCount].EndHook != 0)
            {
                if (calcPar.Material == MaterialModels.ClearanceRule.Straight)
                {
                    v1 -= fittingPar.Points[calcPar.SegmentCount].HookLength * 0.5;
                }
            }

            result.StirrupLayouts = new SectionPoint[result.StirrupCount][];

            for (int i = 0; i < result.StirrupCount; i++)
            {
                // Layer i starts at cover + v2 + (i + 0.5) stirrup diameters. With Scale 30, v2 0
                // and diameter 8, the two layers of a crossed pair sit at 34 and 42, one diameter
                // apart.
                offsetCurve = new OffsetCurve(v1, calcPar.Thickness, calcPar.Angle, calcPar.Radius, (int)calcPar.Orientation, calcPar.Scale + v2 + (i + 0.5) * fittingPar.Points[calcPar.StirrupIndex].Diameter);
                result.StirrupLayouts[i] = offsetCurve.GetPoints();
            }

            result.Orientation = (int)calcPar.Orientation;
        }

        /// <summary>
        /// Армирование круглого сечения.
        /// </summary>
        private void BuildCircular()
        {
            // The order is fixed: the layouts need StirrupCount from the stirrup, and the bars
            // need the stirrup's radius and bar offset.
            BuildCircularStirrup();
            BuildStirrupLayouts();
            PlaceCircularBars();
        }

        /// <summary>
        /// Армирование прямоугольного сечения.
        /// </summary>
        private void BuildRectangular()
        {
            // Crossed and Paired share one builder, which tells them apart through
            // calcPar.Placement. Any other placement builds no stirrup.
            switch (calcPar.Placement)
            {
                case PlacementModels.ArrangementKind.Single:
                    BuildPerimeterStirrup();
                    break;

                case PlacementModels.ArrangementKind.Crossed:
                    BuildCrossedStirrups();
                    break;

                case PlacementModels.ArrangementKind.Paired:
                    BuildCrossedStirrups();
                    break;

                case PlacementModels.ArrangementKind.Overlapped:
                    BuildOverlapStirrup();
                    break;
            }

            BuildStirrupLayouts();

            PlaceRectangularBars();
        }

        /// <summary>
        /// Армирование таврового сечения.
        /// </summary>
        private void BuildTShape()
        {
            // Only Single and Overlapped placements build stirrups for a T, and the bar placer
            // handles the same two cases.
            switch (calcPar.Placement)
            {
                case PlacementModels.ArrangementKind.Single:
                    BuildTShapeStirrups();
                    break;

                case PlacementModels.ArrangementKind.Overlapped:
                    BuildTShapeOverlapStirrups();
                    break;
            }

            BuildStirrupLayouts();

            PlaceTShapeBars();
        }

        /// <summary>
        /// Армирование уголкового сечения.
        /// </summary>
        private void BuildLShape()
        {
            switch (calcPar.Placement)
            {
                case PlacementModels.ArrangementKind.Single:
                    BuildLShapeStirrups();
                    break;

                case PlacementModels.ArrangementKind.Overlapped:
                    BuildLShapeOverlapStirrups();
                    break;
            }

            BuildStirrupLayouts();

            PlaceLShapeBars();
        }

        private void PlaceCircularBars()
        {
            double[] endPt = null;
            double[] handlePt = null;
            double[] centerPt;
            int prLen;

            double[] pp13_cen = new double[3];
            pp13_cen[1] = 1;
            centerPt = pp13_cen;

            // GetCircularBars fills endPt and handlePt through ref and returns the bar count that
            // CreateBars then uses. The radius passed is the stirrup radius plus its bar offset,
            // and the requested count comes from Indices[0].
            prLen = profileCalculator.GetCircularBars(ref endPt, ref handlePt, calcPar.Weights, centerPt, calcPar.EndParameter, result.StirrupCurves[0].Radius + result.StirrupCurves[0].BarOffset, calcPar.Indices[0], fittingPar.Points[calcPar.SegmentCount].Diameter, true);

            CreateBars(endPt, handlePt, prLen);
        }

        private void PlaceRectangularBars()
        {
            double[] endPt = null;
            double[] handlePt = null;
            int prLen = 0;

            // Single and Overlapped place bars along the single stirrup curve. Every other
            // placement, Crossed and Paired included, goes to GetCrossedBars with both curves and
            // the edge links.
            switch (calcPar.Placement)
            {
                case PlacementModels.ArrangementKind.Single:
                    prLen = profileCalculator.GetPerimeterBars(ref endPt, ref handlePt, result.StirrupCurves[0], calcPar.Indices, fittingPar.Points[calcPar.SegmentCount].Diameter);
                    break;

                case PlacementModels.ArrangementKind.Overlapped:
                    prLen = profileCalculator.GetOverlapBars(ref endPt, ref handlePt, result.StirrupCurves[0], calcPar.Indices, fittingPar.Points[calcPar.SegmentCount].Diameter, true);
                    break;

                default:
                    prLen = profileCalculator.GetCrossedBars(ref endPt, ref handlePt, result.StirrupCurves, calcPar.Placement, calcPar.Indices, calcPar.Links, fittingPar.Points[calcPar.SegmentCount].Diameter);
                    break;
            }

            CreateBars(endPt, handlePt, prLen);
        }

        private void PlaceTShapeBars()
        {
            // Builds the T bar positions in a fixed order, with a matching list of offset
            // directions, then flattens both for CreateBars.
            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);
            RCADVector vecPC = new RCADVector();
            List<RCADVector> offsetDirs = new List<RCADVector>();
            List<RCADPoint> pts = new List<RCADPoint>();
            int prLen = 0;

            // r16d is the longitudinal bar diameter, while BarOffset and BendDiameter come from
            // the first stirrup curve. These three feed every corner and span calculation below.
            double r16d = fittingPar.Points[calcPar.SegmentCount].Diameter;

            double lenRatio1 = result.StirrupCurves[0].BarOffset;
            double angle17 = result.StirrupCurves[0].BendDiameter;

            // Positions in pts are fixed by the order of addition: 0–7 are corner bars, 8 and 9
            // sit where the two stirrups cross, and later entries are spread along sides. The
            // distribution calls read pts[2] to pts[9] by these positions, so reordering any Add
            // shifts them.
            switch (calcPar.Placement)
            {
                case PlacementModels.ArrangementKind.Single:
                case PlacementModels.ArrangementKind.Overlapped:
                    {
                        //1

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 3, points.Count)], points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 4, points.Count)], calcPar.Scale + lenRatio1, 0.0, r16d, angle17, false, out vecPC));
                        // offsetDirs gets exactly one entry per point, keeping both lists the same
                        // length for ToComponents and CreateBars.
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)], calcPar.Scale + lenRatio1, 0.0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        // For the two inner corners the corner point is the first stirrup's outer
                        // point 3 or 4 rather than a contour vertex. In that stirrup's input list
                        // those positions hold the intersection points p and p1.
                        pts.Add(OffsetCorner(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].OuterPoints, 3)), points[WrapIndex(SegmentIndex, 5, points.Count)], points[SegmentIndex], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].OuterPoints, 4)), points[WrapIndex(SegmentIndex, 7, points.Count)], points[WrapIndex(SegmentIndex, 2, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 7, points.Count)], points[WrapIndex(SegmentIndex, 6, points.Count)], points[SegmentIndex], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)], points[WrapIndex(SegmentIndex, 1, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 1, points.Count)], points[SegmentIndex], points[WrapIndex(SegmentIndex, 2, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 6, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)], points[WrapIndex(SegmentIndex, 7, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        //2

                        RCADPoint p = IntersectOffsets(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 1)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 4)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 2)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 3)), lenRatio1, lenRatio1, r16d, true, false, out vecPC);
                        // pts[8] is the offset crossing of the first stirrup's axis points 1–4
                        // with the second stirrup's axis points 2–3. pts[9] below uses the first
                        // stirrup's axis points 3–2 against the same line.
                        pts.Add(p);
                        offsetDirs.Add(vecPC);

                        p = IntersectOffsets(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 3)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 2)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 2)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 3)), lenRatio1, lenRatio1, r16d, true, false, out vecPC);
                        pts.Add(p);
                        offsetDirs.Add(vecPC);

                        //3..4

                        List<RCADPoint> ls = null;

                        // Indices[0] is the count that controls the sides S+1→S+2, S+5→S+6, S→S+7
                        // and S+7→S. A value of 3 or less adds no side bars.
                        int vr = calcPar.Indices[0];

                        if (vr > 3)
                        {
                            int c = 0;

                            //3

                            if (vr % 2 == 1)
                            {
                                // An odd count first puts one bar midway between pts[8] and pts[9]
                                // and one midway between pts[2] and pts[3], since a count of 3
                                // with skipped ends yields count−2 = 1 point.
                                ls = DistributePoints(points[WrapIndex(SegmentIndex, 1, points.Count)], points[WrapIndex(SegmentIndex, 2, points.Count)], pts[8], pts[9], calcPar.Scale, lenRatio1, r16d, angle17, 3, false, true, out vecPC);

                                pts.AddRange(ls);

                                for (int i = 0; i < ls.Count; i++)
                                {
                                    offsetDirs.Add(vecPC);
                                }

                                ls = DistributePoints(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)], pts[2], pts[3], calcPar.Scale, lenRatio1, r16d, angle17, 3, false, true, out vecPC);

                                pts.AddRange(ls);

                                for (int i = 0; i < ls.Count; i++)
                                {
                                    offsetDirs.Add(vecPC);
                                }

                                // Odd counts halve what remains after the middle bar (7 gives c =
                                // 3), while an even 8 gives c = 4.
                                c = (vr - 1) / 2;
                            }

                            //4

                            else
                            {
                                c = vr / 2;
                            }

                            // Each of the four spans gets c−2 inner bars, so c = 3 adds one bar
                            // per span and c = 4 adds two.
                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 1, points.Count)], points[WrapIndex(SegmentIndex, 2, points.Count)], pts[6], pts[8], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }

                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 5, points.Count)], points[WrapIndex(SegmentIndex, 6, points.Count)], pts[9], pts[7], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }

                            ls = DistributePoints(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)], pts[3], pts[5], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }

                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 7, points.Count)], points[SegmentIndex], pts[4], pts[2], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }
                        }

                        // Indices[1] controls the sides S+2→S+3 and S+4→S+5. Above 4, each side
                        // gets vr1−3 inner bars, for example 3 for vr1 = 6.
                        int vr1 = calcPar.Indices[1];

                        if (vr1 > 4)
                        {
                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)], pts[8], pts[0], calcPar.Scale, lenRatio1, r16d, angle17, vr1 - 1, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }

                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)], pts[1], pts[9], calcPar.Scale, lenRatio1, r16d, angle17, vr1 - 1, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }
                        }

                        // Every Add to pts is paired with one to offsetDirs, so prLen also equals
                        // the number of directions.
                        prLen = pts.Count;
                        break;
                    }
            }

            CreateBars(ToCoordinates(pts), ToComponents(offsetDirs), prLen);
        }

        /// <summary>
        /// Flattens points into consecutive x,y,z triples, the layout CreateBars reads back with
        /// 1-based arrayMath calls.
        /// </summary>
        private double[] ToCoordinates(List<RCADPoint> pts)
        {
            double[] p = new double[pts.Count * 3];

            for (int i = 0; i < pts.Count; i++)
            {
                p[i * 3] = pts[i].X;
                p[i * 3 + 1] = pts[i].Y;
                p[i * 3 + 2] = pts[i].Z;
            }

            return p;
        }

        /// <summary>
        /// Same flattening for the offset directions, one triple per bar in the same order as the
        /// points.
        /// </summary>
        private double[] ToComponents(List<RCADVector> offsetDirs)
        {
            double[] p = new double[offsetDirs.Count * 3];

            for (int i = 0; i < offsetDirs.Count; i++)
            {
                p[i * 3] = offsetDirs[i].X;
                p[i * 3 + 1] = offsetDirs[i].Y;
                p[i * 3 + 2] = offsetDirs[i].Z;
            }

            return p;
        }

        private void PlaceLShapeBars()
        {
            // L counterpart of PlaceTShapeBars. Entries 0–6 are corner bars, 7 is where the two
            // stirrups cross, and the side distributions read these positions.
            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);
            RCADVector vecPC = new RCADVector();
            List<RCADVector> offsetDirs = new List<RCADVector>();
            List<RCADPoint> pts = new List<RCADPoint>();
            int prLen = 0;

            double r16d = fittingPar.Points[calcPar.SegmentCount].Diameter;

            double lenRatio1 = result.StirrupCurves[0].BarOffset;
            double angle17 = result.StirrupCurves[0].BendDiameter;

            switch (calcPar.Placement)
            {
                case PlacementModels.ArrangementKind.Single:
                case PlacementModels.ArrangementKind.Overlapped:
                    {
                        //1

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 1, points.Count)], points[SegmentIndex], points[WrapIndex(SegmentIndex, 2, points.Count)], calcPar.Scale + lenRatio1, 0.0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 1, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)], calcPar.Scale + lenRatio1, 0.0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].OuterPoints, 3)), points[WrapIndex(SegmentIndex, 3, points.Count)], points[SegmentIndex], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[SegmentIndex], points[WrapIndex(SegmentIndex, 5, points.Count)], points[WrapIndex(SegmentIndex, 1, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 5, points.Count)], points[WrapIndex(SegmentIndex, 4, points.Count)], points[SegmentIndex], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        // The outer point index moves from 3 to 4 in step with where the
                        // intersection p1 sits in the second stirrup's list. It is third in the
                        // closed version and fourth in the overlapped one, which starts one vertex
                        // earlier at S+4.
                        if (calcPar.Placement == PlacementModels.ArrangementKind.Single)
                        {
                            pts.Add(OffsetCorner(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].OuterPoints, 3)), points[SegmentIndex], points[WrapIndex(SegmentIndex, 4, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        }
                        else
                        {
                            pts.Add(OffsetCorner(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].OuterPoints, 4)), points[SegmentIndex], points[WrapIndex(SegmentIndex, 4, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        }
                        offsetDirs.Add(vecPC);

                        pts.Add(OffsetCorner(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)], calcPar.Scale + lenRatio1, 0, r16d, angle17, false, out vecPC));
                        offsetDirs.Add(vecPC);

                        //2

                        RCADPoint p = null;

                        // The same shift by one applies to the second stirrup's axis points: 3–4
                        // in the closed case and 4–5 in the overlapped case.
                        if (calcPar.Placement == PlacementModels.ArrangementKind.Single)
                        {
                            p = IntersectOffsets(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 2)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 3)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 3)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 4)), lenRatio1, lenRatio1, r16d, false, false, out vecPC);
                        }
                        else
                        {
                            p = IntersectOffsets(new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 2)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[0].AxisPoints, 3)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 4)), new RCADPoint(arrayMath.GetPoint(result.StirrupCurves[1].AxisPoints, 5)), lenRatio1, lenRatio1, r16d, false, false, out vecPC);
                        }

                        pts.Add(p);
                        offsetDirs.Add(vecPC);

                        //3..4

                        List<RCADPoint> ls = null;

                        int vr = calcPar.Indices[0];

                        // Indices[0] above 3 adds vr−3 bars on each of the sides S→S+1 and
                        // S+2→S+3, for example 2 each for vr = 5.
                        if (vr > 3)
                        {
                            int c = vr - 1;

                            ls = DistributePoints(points[SegmentIndex], points[WrapIndex(SegmentIndex, 1, points.Count)], pts[5], pts[0], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }

                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)], pts[1], pts[7], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }
                        }

                        int vr1 = calcPar.Indices[1];

                        // Indices[1] above 2 adds vr1−3 bars on the sides S+3→S+4 and S+5→S. vr1 =
                        // 3 passes the test but yields a count of 2 and so no inner bar.
                        if (vr1 > 2)
                        {
                            int c = vr1 - 1;

                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 3, points.Count)], points[WrapIndex(SegmentIndex, 4, points.Count)], pts[7], pts[6], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }

                            ls = DistributePoints(points[WrapIndex(SegmentIndex, 5, points.Count)], points[SegmentIndex], pts[4], pts[2], calcPar.Scale, lenRatio1, r16d, angle17, c, false, true, out vecPC);

                            pts.AddRange(ls);

                            for (int i = 0; i < ls.Count; i++)
                            {
                                offsetDirs.Add(vecPC);
                            }
                        }

                        prLen = pts.Count;
                        break;
                    }
            }

            CreateBars(ToCoordinates(pts), ToComponents(offsetDirs), prLen);
        }

        /// <summary>
        /// Создаёт продольные стержни в заданных точках сечения.
        /// </summary>
        /// <param name="pts">Координаты точек стержней.</param>
        /// <param name="pcs">Векторы смещения в точках стержней.</param>
        /// <param name="prLen">Количество стержней.</param>
        private void CreateBars(double[] pts, double[] pcs, int prLen)
        {
            // Turns each bar position into a RebarShape. The bar runs along Z from cover above the
            // first control point's Z up to a top whose level, and any extra segments, depend on
            // calcPar.Material. pts and pcs must hold at least prLen triples.
            bool isLine = false;

            // Default ends are cover above the base and cover below base + StartParameter. With
            // base 0, Scale 30 and StartParameter 3000, the bar runs from 30 to 2970.
            double lpeiX = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.Scale;
            double lpeiY = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.StartParameter - calcPar.Scale;

            double k1 = 0;
            double k2 = 0;
            double k11 = 0;
            double k22 = 0;

            double[] p1 = null;

            double[] pp = new double[6];

            switch (calcPar.Material)
            {
                // Extended bars run Area past base + StartParameter instead of stopping below it.
                case MaterialModels.ClearanceRule.Extended:
                    lpeiY = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.StartParameter + calcPar.Area;
                    break;

                // Lapped keeps the default top and adds a separate lap bar from StartParameter −
                // Area to StartParameter + Area above the base. Area 500 with StartParameter 3000
                // gives 2500 to 3500.
                case MaterialModels.ClearanceRule.Lapped:
                    isLine = true;
                    k1 = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.StartParameter - calcPar.Area;
                    k2 = k1 + 2 * calcPar.Area;
                    break;

                // Cranked bars get four points instead of two. They go up to base + StartParameter
                // − MinX, then to Perimeter below base + StartParameter, moved MinY along the
                // offset direction, then straight up to Area above base + StartParameter.
                case MaterialModels.ClearanceRule.Cranked:
                    pp = new double[12];
                    k11 = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.StartParameter - calcPar.Perimeter;
                    k22 = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.StartParameter - calcPar.MinX;
                    lpeiY = arrayMath.GetZ(calcPar.ControlPoints, 1) + calcPar.StartParameter + calcPar.Area;
                    break;
            }

            result.BarCount = prLen;
            result.BarShapes = new RunState[prLen];

            // LapBarShapes is allocated only under the Lapped rule. Otherwise it is null and its
            // count zero.
            result.LapBarCount = isLine ? prLen : 0;
            result.LapBarShapes = isLine ? new RunState[result.LapBarCount] : null;

            for (int i = 0; i < prLen; i++)
            {
                // pp is reused for every bar, so point 1 is rewritten first each time. In the
                // Lapped case points 1 and 2 are overwritten again after the main shape is taken.
                arrayMath.SetPoint(pp, 1, arrayMath.GetX(pts, i + 1), arrayMath.GetY(pts, i + 1), lpeiX);

                RCADVector vec = new RCADVector(arrayMath.GetPoint(pcs, i + 1));
                RCADVector rg = new RCADVector(arrayMath.GetPoint(pcs, i + 1));

                // rg is the reversed normal of the offset direction and goes to RebarShape
                // alongside the direction itself.
                rg = -rg.Normal;

                int rp = 2;

                if (calcPar.Material == MaterialModels.ClearanceRule.Cranked)
                {
                    arrayMath.SetPoint(pp, 2, arrayMath.GetX(pts, i + 1), arrayMath.GetY(pts, i + 1), k22);

                    RCADVector vt = vec.Unitary * calcPar.MinY;

                    RCADPoint p1_ = new RCADPoint(arrayMath.GetX(pts, i + 1), arrayMath.GetY(pts, i + 1), k11);

                    p1_ += vt;

                    arrayMath.SetPoint(pp, 3, p1_.X, p1_.Y, p1_.Z);
                    arrayMath.SetPoint(pp, 4, arrayMath.GetX(pp, 3), arrayMath.GetY(pp, 3), lpeiY);

                    rp = 4;
                }
                else
                {
                    arrayMath.SetPoint(pp, 2, arrayMath.GetX(pts, i + 1), arrayMath.GetY(pts, i + 1), lpeiY);
                }

                // Main bars take hooks, diameter, grade, mandrel and hook length from the
                // SegmentCount entry, and rp tells RebarShape how many points of pp are in use.
                rebarShape = new RebarShape(pp, rg.ToArray(), vec.ToArray(), vec.ToArray(), rp, fittingPar.Points[calcPar.SegmentCount].StartHook, fittingPar.Points[calcPar.SegmentCount].EndHook, fittingPar.Points[calcPar.SegmentCount].Diameter, fittingPar.Points[calcPar.SegmentCount].Grade, fittingPar.Points[calcPar.SegmentCount].MandrelDiameter, fittingPar.Points[calcPar.SegmentCount].HookLength, calcPar.SegmentCount);

                result.BarShapes[i] = rebarShape.GetShape();

                if (isLine)
                {
                    // The lap bar sits beside the main bar, moved along the unit offset direction
                    // by half the sum of both diameters so the two just touch. A 20 bar and a 16
                    // lap bar give a shift of 18.
                    p1 = vectorMath.Add(arrayMath.GetPoint(pp, 1), vectorMath.Scale(vec.Unitary.ToArray(), 0.5 * (fittingPar.Points[calcPar.SegmentCount].Diameter + fittingPar.Points[calcPar.LayerIndex].Diameter)));

                    arrayMath.SetPoint(pp, 1, arrayMath.GetX(p1, 1), arrayMath.GetY(p1, 1), k1);
                    arrayMath.SetPoint(pp, 2, arrayMath.GetX(p1, 1), arrayMath.GetY(p1, 1), k2);

                    rebarShape = new RebarShape(pp, rg.ToArray(), vec.ToArray(), vec.ToArray(), 2, fittingPar.Points[calcPar.LayerIndex].StartHook, fittingPar.Points[calcPar.LayerIndex].EndHook, fittingPar.Points[calcPar.LayerIndex].Diameter, fittingPar.Points[calcPar.LayerIndex].Grade, fittingPar.Points[calcPar.LayerIndex].MandrelDiameter, fittingPar.Points[calcPar.LayerIndex].HookLength, calcPar.LayerIndex);

                    result.LapBarShapes[i] = rebarShape.GetShape();
                }
            }
        }

        /// <summary>
        /// Строит круговой хомут с продлением концов на величину защитного слоя.
        /// </summary>
        private void BuildCircularStirrup()
        {
            // Builds one open circular stirrup of radius EndParameter, centered on the first point
            // of calcPar.Weights. Its ends overlap, and each is then extended by the cover.
            result.StirrupCount = 1;
            result.StirrupCurves = new CurveSegment[1];

            // 43 points span 2π plus 0.1π at each end, 2.2π in all. Consecutive points are
            // therefore 2.2π/42 ≈ 0.165 rad (about 9.4°) apart, and the ends overlap by 0.2π.
            int count = 43;
            double addAngle = 0.1 * Math.PI;
            double sweepAngle = 2 * Math.PI + 2 * addAngle;
            double angleStep = sweepAngle / (count - 1);
            double height = 0;

            double r = calcPar.EndParameter;

            double[] arcPts = new double[3 * count];

            // The angle starts at π/2 + 0.1π and decreases to π/2 − 2.1π, so the overlap spans π/2
            // ± 0.1π and is centered on the top of the circle.
            double beginAngle = addAngle + Math.PI / 2;

            int i;

            for (i = 0; i < count; i++)
            {
                arrayMath.SetPoint(arcPts, i + 1, arrayMath.GetX(calcPar.Weights, 1) + r * Math.Cos(beginAngle), arrayMath.GetY(calcPar.Weights, 1) + r * Math.Sin(beginAngle), arrayMath.GetZ(calcPar.Weights, 1) + height);

                beginAngle -= angleStep;
            }

            // The first point is moved by the cover Scale along the first chord, away from the
            // second point. The last point is then moved the same distance along the last chord,
            // giving each end a straight tail.
            double[] oneSideArc = arrayMath.GetPoint(arcPts, 1);
            double[] anotherSideArc = arrayMath.GetPoint(arcPts, 2);

            double[] arcVec = GeometryOps.Normalize(GeometryOps.Subtract(oneSideArc, anotherSideArc));
            double factR = calcPar.Scale;

            arcVec = GeometryOps.Scale(arcVec, factR);
            oneSideArc = GeometryOps.Add(oneSideArc, arcVec);

            arrayMath.SetPoint(arcPts, 1, oneSideArc[0], oneSideArc[1], oneSideArc[2]);

            oneSideArc = arrayMath.GetPoint(arcPts, count - 1);
            anotherSideArc = arrayMath.GetPoint(arcPts, count);

            arcVec = GeometryOps.Normalize(GeometryOps.Subtract(anotherSideArc, oneSideArc));
            arcVec = GeometryOps.Scale(arcVec, factR);

            anotherSideArc = GeometryOps.Add(anotherSideArc, arcVec);

            arrayMath.SetPoint(arcPts, count, anotherSideArc[0], anotherSideArc[1], anotherSideArc[2]);

            // The closed flag is false, so the overlap and the tails stay as two separate ends.
            curveBuilder = new CurveBuilder(arcPts, count, false, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();
        }

        /// <summary>
        /// Строит замкнутый хомут по всем вершинам контура.
        /// </summary>
        private void BuildPerimeterStirrup()
        {
            // Copies every control point unchanged and builds one closed curve through them.
            double[] linePts = new double[calcPar.ControlPoints.Length];
            result.StirrupCount = 1;
            result.StirrupCurves = new CurveSegment[1];

            for (int i = 0; i < calcPar.ControlPoints.Length / 3; i++)
            {
                arrayMath.SetPoint(linePts, i + 1, arrayMath.GetX(calcPar.ControlPoints, i + 1), arrayMath.GetY(calcPar.ControlPoints, i + 1), arrayMath.GetZ(calcPar.ControlPoints, i + 1));
            }

            curveBuilder = new CurveBuilder(linePts, calcPar.ControlPoints.Length / 3, true, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();
        }

        /// <summary>
        /// Строит разомкнутый хомут с нахлёстом концов, начиная с заданной вершины.
        /// </summary>
        private void BuildOverlapStirrup()
        {
            // Room for two extra points. The curve starts at 1-based vertex Links[0], runs to the
            // last vertex, then wraps from vertex 1 through Links[0]+1, repeating the first two
            // points. With 4 vertices and Links[0] = 2 the order is 2,3,4,1,2,3.
            double[] linePts = new double[calcPar.ControlPoints.Length + 6];
            result.StirrupCount = 1;
            result.StirrupCurves = new CurveSegment[1];

            int count = 1;

            for (int i = calcPar.Links[0] - 1; i < calcPar.ControlPoints.Length / 3; i++)
            {
                arrayMath.SetPoint(linePts, count++, arrayMath.GetX(calcPar.ControlPoints, i + 1), arrayMath.GetY(calcPar.ControlPoints, i + 1), arrayMath.GetZ(calcPar.ControlPoints, i + 1));
            }

            for (int i = 0; i < calcPar.Links[0] + 1; i++)
            {
                arrayMath.SetPoint(linePts, count++, arrayMath.GetX(calcPar.ControlPoints, i + 1), arrayMath.GetY(calcPar.ControlPoints, i + 1), arrayMath.GetZ(calcPar.ControlPoints, i + 1));
            }

            // Built open with n + 2 points, so the repeated side forms the lap of the two ends.
            curveBuilder = new CurveBuilder(linePts, calcPar.ControlPoints.Length / 3 + 2, false, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();
        }

        private void BuildTShapeStirrups()
        {
            // Builds two closed stirrups on an eight-vertex T contour. One goes around S+3, S+4
            // and two points on the line S→S+7; the other goes around S, S+1, S+6 and S+7.
            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);
            RCADPointArray pts = new RCADPointArray();
            RCADVector[] vecs = new RCADVector[4];

            result.StirrupCount = 2;
            result.StirrupCurves = new CurveSegment[2];

            int minus = WrapIndex(SegmentIndex, 3, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 4, points.Count);

            pts.Add(points[minus]);

            // Count and Degree record the 0-based indices of S+5 and S+2, and BuildSection copies
            // both back to the caller.
            calcPar.Count = WrapIndex(SegmentIndex, 5, points.Count);
            calcPar.Degree = WrapIndex(SegmentIndex, 2, points.Count);

            vecs[0] = new RCADVector(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)]);
            vecs[1] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)]);

            // p is what RCADGeom.Intersection returns for the sides S+4→S+5 and S→S+7, and p1
            // below does the same for S+2→S+3 with S→S+7. Together they close the first stirrup
            // across the T.
            RCADPoint p = RCADGeom.Intersection(vecs[0], vecs[1]);

            pts.Add(p);

            vecs[2] = new RCADVector(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);
            vecs[3] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)]);

            RCADPoint p1 = RCADGeom.Intersection(vecs[2], vecs[3]);

            pts.Add(p1);

            minus = WrapIndex(SegmentIndex, 3, points.Count);

            pts.Add(points[minus]);

            // The list holds five points with the first repeated at the end, while the count
            // passed is 4 with the closed flag set.
            curveBuilder = new CurveBuilder(pts.ToArray(), 4, true, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();

            pts = new RCADPointArray();

            // The second stirrup goes S, S+1, S+6, S+7 and back to S, again five points passed as
            // 4 and closed.
            pts.Add(points[SegmentIndex]);

            minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 6, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 7, points.Count);

            pts.Add(points[minus]);

            pts.Add(points[SegmentIndex]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 4, true, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[1] = curveBuilder.Build();
        }

        private void BuildTShapeOverlapStirrups()
        {
            // These are the same two stirrups as BuildTShapeStirrups, but each list repeats its
            // first two points at the end and is built open with 6 points, so the ends lap. Count
            // and Degree are not set here.
            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);
            RCADPointArray pts = new RCADPointArray();
            RCADVector[] vecs = new RCADVector[4];

            result.StirrupCount = 2;
            result.StirrupCurves = new CurveSegment[2];

            int minus = WrapIndex(SegmentIndex, 3, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 4, points.Count);

            pts.Add(points[minus]);

            vecs[0] = new RCADVector(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 5, points.Count)]);
            vecs[1] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)]);

            RCADPoint p = RCADGeom.Intersection(vecs[0], vecs[1]);

            pts.Add(p);

            vecs[2] = new RCADVector(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);
            vecs[3] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 7, points.Count)]);

            RCADPoint p1 = RCADGeom.Intersection(vecs[2], vecs[3]);

            pts.Add(p1);

            minus = WrapIndex(SegmentIndex, 3, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 4, points.Count);

            pts.Add(points[minus]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 6, false, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();

            pts = new RCADPointArray();

            pts.Add(points[SegmentIndex]);

            minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 6, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 7, points.Count);

            pts.Add(points[minus]);

            pts.Add(points[SegmentIndex]);

            minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 6, false, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[1] = curveBuilder.Build();
        }

        private void BuildLShapeStirrups()
        {
            // Builds two closed stirrups on a six-vertex L contour, one per leg, each closed
            // across the corner by an intersection point.
            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);
            RCADPointArray pts = new RCADPointArray();

            result.StirrupCount = 2;
            result.StirrupCurves = new CurveSegment[2];

            int minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 2, points.Count);

            pts.Add(points[minus]);

            // Count records the 0-based index of S+3. Degree is not set for an L.
            calcPar.Count = WrapIndex(SegmentIndex, 3, points.Count);

            RCADVector[] vecs = new RCADVector[4];

            vecs[0] = new RCADVector(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);
            vecs[1] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 5, points.Count)]);

            // p comes from the sides S+2→S+3 and S→S+5 and closes the first stirrup as S+1, S+2,
            // p, S, S+1.
            RCADPoint p = RCADGeom.Intersection(vecs[0], vecs[1]);

            pts.Add(p);

            pts.Add(points[SegmentIndex]);

            minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 4, true, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();

            // The second stirrup runs S+5, S, p1, S+4, S+5, with p1 taken from the sides S→S+1 and
            // S+4→S+3.
            pts = new RCADPointArray();
            minus = WrapIndex(SegmentIndex, 5, points.Count);

            pts.Add(points[minus]);

            pts.Add(points[SegmentIndex]);

            vecs[2] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 1, points.Count)]);
            vecs[3] = new RCADVector(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);

            RCADPoint p1 = RCADGeom.Intersection(vecs[2], vecs[3]);

            pts.Add(p1);

            minus = WrapIndex(SegmentIndex, 4, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 5, points.Count);

            pts.Add(points[minus]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 4, true, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[1] = curveBuilder.Build();
        }

        private void BuildLShapeOverlapStirrups()
        {
            // Overlapped L: the first stirrup repeats S+1, S+2 after S, and the second starts at
            // S+4 before S+5, S, p1, S+4, S+5. Both are built open with 6 points so their ends
            // lap.
            RCADPointArray points = new RCADPointArray(calcPar.ControlPoints);
            RCADPointArray pts = new RCADPointArray();
            RCADVector[] vecs = new RCADVector[4];

            result.StirrupCount = 2;
            result.StirrupCurves = new CurveSegment[2];

            int minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 2, points.Count);

            pts.Add(points[minus]);

            vecs[0] = new RCADVector(points[WrapIndex(SegmentIndex, 2, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);
            vecs[1] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 5, points.Count)]);

            RCADPoint p = RCADGeom.Intersection(vecs[0], vecs[1]);

            pts.Add(p);

            pts.Add(points[SegmentIndex]);

            minus = WrapIndex(SegmentIndex, 1, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 2, points.Count);

            pts.Add(points[minus]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 6, false, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[0] = curveBuilder.Build();

            pts = new RCADPointArray();

            minus = WrapIndex(SegmentIndex, 4, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 5, points.Count);

            pts.Add(points[minus]);

            pts.Add(points[SegmentIndex]);

            vecs[2] = new RCADVector(points[SegmentIndex], points[WrapIndex(SegmentIndex, 1, points.Count)]);
            vecs[3] = new RCADVector(points[WrapIndex(SegmentIndex, 4, points.Count)], points[WrapIndex(SegmentIndex, 3, points.Count)]);

            RCADPoint p1 = RCADGeom.Intersection(vecs[2], vecs[3]);

            pts.Add(p1);

            minus = WrapIndex(SegmentIndex, 4, points.Count);

            pts.Add(points[minus]);

            minus = WrapIndex(SegmentIndex, 5, points.Count);

            pts.Add(points[minus]);

            curveBuilder = new CurveBuilder(pts.ToArray(), 6, false, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

            result.StirrupCurves[1] = curveBuilder.Build();
        }

        private void PrepareCrossedStirrups(ref double[][] prjPts1, ref double[][] prjPts2, ref double[][] partsLineRel2, ref int[][] rTopPtIDs1, ref int[][] rTopPtIDs2, int pointCount)
        {
            // Prepares two stirrups that span between the two edges named in Links, where 1-based
            // edge L runs from vertex L to L+1, wrapping to 1. For each edge it finds a difference
            // vector and a base point; for each stirrup, a vertex sequence and the positions in it
            // that BuildCrossedStirrups overwrites.
            int[] prLen = new int[2];

            // The sequence lengths add up to pointCount + 4. With 6 vertices and links {2,4} they
            // are 6 and 4.
            prLen[0] = pointCount - calcPar.Links[1] + calcPar.Links[0] + 2;
            prLen[1] = calcPar.Links[1] - calcPar.Links[0] + 2;

            int tIdx, i;

            for (i = 0; i < 2; i++)
            {
                // prjPts2[i] is the difference of vertex Links[i] and the next vertex (vertex 1
                // after the last), and prjPts1[i] is vertex Links[i] moved by half of that
                // difference.
                prjPts2[i] = vectorMath.Subtract(arrayMath.GetPoint(calcPar.ControlPoints, calcPar.Links[i]), arrayMath.GetPoint(calcPar.ControlPoints, calcPar.Links[i] + 1 > pointCount ? 1 : calcPar.Links[i] + 1));
                prjPts1[i] = vectorMath.Add(arrayMath.GetPoint(calcPar.ControlPoints, calcPar.Links[i]), vectorMath.Scale(prjPts2[i], 0.5));

                rTopPtIDs1[i] = new int[prLen[i]];
                // Crossed starts both sequences at Links[0], while Paired starts each sequence at
                // the other link.
                tIdx = (calcPar.Placement == PlacementModels.ArrangementKind.Crossed) ? calcPar.Links[0] : calcPar.Links[1 - i];

                // On reaching vertex Links[i]+1 the walk jumps to the other link. With 8 vertices,
                // links {2,5} and Crossed, stirrup 0 visits 2,3,5,6,7,8,1 (skipping 4) and stirrup
                // 1 visits 2,3,4,5,6.
                for (int j = 0; j < prLen[i]; j++)
                {
                    rTopPtIDs1[i][j] = tIdx;
                    if (tIdx == calcPar.Links[i] + 1)
                    {
                        tIdx = calcPar.Links[1 - i] - 1;
                    }

                    tIdx++;
                    if (tIdx > pointCount) tIdx = 1;
                }
            }

            for (i = 0; i < 2; i++)
            {
                // Each stirrup gets the direction between the two base points, as
                // vectorMath.Direction gives it, in opposite senses for the two stirrups.
                partsLineRel2[i] = vectorMath.Direction(vectorMath.Subtract(prjPts1[1 - i], prjPts1[i]));
            }

            // These are the 1-based positions in each sequence that receive the offset points for
            // link edges 0 and 1. In the Crossed example, stirrup 0 replaces its 2nd and 3rd
            // points (vertices 3 and 5) and stirrup 1 its 1st and last (vertices 2 and 6).
            rTopPtIDs2[0] = (calcPar.Placement == PlacementModels.ArrangementKind.Crossed) ? new int[] { 2, 3 } : new int[] { rTopPtIDs1[0].Length, 1 };
            rTopPtIDs2[1] = new int[2] { 1, rTopPtIDs1[1].Length };
        }

        /// <summary>
        /// Строит два перекрещивающихся хомута прямоугольного сечения.
        /// </summary>
        private void BuildCrossedStirrups()
        {
            double[][] prjPts1 = new double[2][];
            double[][] prjPts2 = new double[2][];
            double[][] partsLineRel2 = new double[2][];
            double[] linePts = null;
            double[] fps;
            double sumP, sp, angleV;
            int j, k;

            int pointCount = calcPar.ControlPoints.Length / 3;

            int[][] rTopPtIDs1 = new int[2][];
            int[][] rTopPtIDs2 = new int[2][];

            // Both curve slots exist before the guards below run, so an early return leaves two
            // default entries in StirrupCurves.
            result.StirrupCount = 2;
            result.StirrupCurves = new CurveSegment[2];

            // Two links at least two apart are required. Adjacent or equal links return at once.
            if (calcPar.Links.Length != 2) return;
            if (Math.Abs(calcPar.Links[0] - calcPar.Links[1]) < 2) return;
            // Links are put in ascending order in place, because the sequence lengths in
            // PrepareCrossedStirrups come out positive only for ascending links.
            if (calcPar.Links[1] < calcPar.Links[0])
            {
                arrayMath.Reverse(ref calcPar.Links);
            }

            PrepareCrossedStirrups(ref prjPts1, ref prjPts2, ref partsLineRel2, ref rTopPtIDs1, ref rTopPtIDs2, pointCount);

            // sumP is half of Rotation plus half the stirrup diameter plus cover. Rotation 20,
            // diameter 8 and Scale 30 give 10 + 4 + 30 = 44.
            sumP = 0.5 * calcPar.Rotation + 0.5 * fittingPar.Points[calcPar.StirrupIndex].Diameter + calcPar.Scale;

            for (k = 0; k < 2; k++)
            {
                sp = 0;
                linePts = new double[3 * rTopPtIDs1[k].Length];
                j = 0;

                for (; j < rTopPtIDs1[k].Length; j++)
                {
                    // Vertices are copied with Z = 0 (sp), so each stirrup is built in the plane Z
                    // = 0.
                    arrayMath.SetPoint(linePts, j + 1, arrayMath.GetX(calcPar.ControlPoints, rTopPtIDs1[k][j]), arrayMath.GetY(calcPar.ControlPoints, rTopPtIDs1[k][j]), sp);
                }

                j = 0;
                for (; j < 2; j++)
                {
                    // The point is replaced only when the edge is not nearly perpendicular to the
                    // stirrup direction (|cos| > 0.01). Otherwise the plain vertex stays.
                    angleV = vectorMath.Angle(partsLineRel2[k], prjPts2[j]);

                    if (Math.Abs(Math.Cos(angleV)) > 0.01)
                    {
                        // Moving along the unit edge by sumP/cos makes the shift along the stirrup
                        // direction exactly sumP. At 60°, a sumP of 44 moves 88 along the edge.
                        fps = vectorMath.Add(prjPts1[j], vectorMath.Scale(vectorMath.Unit(prjPts2[j]), sumP / Math.Cos(angleV)));
                        arrayMath.SetPoint(linePts, rTopPtIDs2[k][j], arrayMath.GetX(fps, 1), arrayMath.GetY(fps, 1), sp);
                    }
                }

                // Crossed stirrups are built as closed curves and Paired ones as open curves.
                curveBuilder = new CurveBuilder(linePts, linePts.Length / 3, calcPar.Placement == PlacementModels.ArrangementKind.Crossed, fittingPar.Points[calcPar.StirrupIndex].Diameter, fittingPar.Points[calcPar.StirrupIndex].Grade, calcPar.Scale, fittingPar.Points[calcPar.StirrupIndex].MandrelDiameter, fittingPar.Points[calcPar.StirrupIndex].HookLength, fittingPar.Points[calcPar.StirrupIndex].StartHook, fittingPar.Points[calcPar.StirrupIndex].EndHook, calcPar.StirrupIndex);

                result.StirrupCurves[k] = curveBuilder.Build();
            }
        }

        #region Подпрограммы для расчётов

        private double Distance(RCADPoint p1, RCADPoint p2)
        {
            // A null point gives a length of 0 instead of an exception, and FindStartVertex
            // compares that like any other length.
            if (p1 == null || p2 == null) return 0;

            RCADVector hVec = new RCADVector(p1, p2);
            return hVec.Length;
        }

        /// <summary>
        /// Возвращает индекс вершины, смещённый по кругу относительно базового.
        /// </summary>
        /// <param name="curID">Базовый индекс.</param>
        /// <param name="num">Смещение.</param>
        /// <param name="count">Количество вершин.</param>
        private int WrapIndex(int curID, int num, int count)
        {
            // C# % keeps the dividend's sign, so one addition of count fixes any negative result:
            // WrapIndex(0, −1, 8) = 7 and WrapIndex(6, 3, 8) = 1. A count of 0 throws
            // DivideByZeroException.
            int r = curID + num;
            r %= count;

            if (r < 0) r += count;
            return r;
        }

        /// <summary>
        /// Находит положение стержня в углу контура, смещённое внутрь от сторон угла.
        /// </summary>
        private RCADPoint OffsetCorner(RCADPoint p1, RCADPoint p2, RCADPoint p3, double p4, double r21, double urDist1, double r20, bool fix1, out RCADVector offsetDir)
        {
            // p1 is the corner, p2 and p3 are points on its two sides, and p4 is the inward
            // distance from each side. Any missing point or a non-positive distance returns null
            // with a null direction.
            if (p1 == null || p2 == null || p3 == null || p4 <= 0)
            {
                offsetDir = null;
                return null;
            }

            // Mirroring swaps the two side points, which swaps the roles of the two offset lines
            // below.
            if (IsMirrored)
            {
                RCADPoint tm = new RCADPoint(p2);
                p2 = new RCADPoint(p3);
                p3 = new RCADPoint(tm);
            }

            // offsetDir is the corner's unit bisector: the sum of the two unit side vectors,
            // normalised.
            RCADVector bVec11 = new RCADVector(p1, p2).Unitary;
            RCADVector bVec12 = new RCADVector(p1, p3).Unitary;
            RCADVector normVec1 = new RCADVector(vectorMath.Unit(vectorMath.Add(bVec11.ToArray(), bVec12.ToArray())));

            offsetDir = normVec1.Unitary;

            // Each side's normal is scaled to p4 and turned toward the other side (whichever sign
            // makes the smaller angle with it), so both offsets point into the corner. fix1 flips
            // both outward.
            RCADVector normVec2 = new RCADVector(p1, p2).Normal.Unitary * p4;
            if (vectorMath.Angle(bVec12.ToArray(), normVec2.ToArray()) > vectorMath.Angle(bVec12.ToArray(), (-normVec2).ToArray()))
            {
                normVec2 = -normVec2;
            }
            if (fix1)
            {
                normVec2 = -normVec2;
            }
            RCADPoint offsetPt1 = p2 + normVec2;

            RCADVector normVec3 = new RCADVector(p1, p3).Normal.Unitary * p4;
            if (vectorMath.Angle(bVec11.ToArray(), normVec3.ToArray()) > vectorMath.Angle(bVec11.ToArray(), (-normVec3).ToArray()))
            {
                normVec3 = -normVec3;
            }
            if (fix1)
            {
                normVec3 = -normVec3;
            }
            RCADPoint offsetPt2 = p3 + normVec3;

            RCADLine offsetLn1 = bVec11.ToLine();
            offsetLn1.MoveTo(offsetPt1);

            RCADLine offsetLn2 = bVec12.ToLine();
            offsetLn2.MoveTo(offsetPt2);

            // embedPt is where the two offset lines cross, p4 from each side. The bar is then
            // pushed further along the bisector by resk.
            RCADPoint embedPt = RCADGeom.Intersection(offsetLn1, offsetLn2);
            // rs1 is the sine of half the corner angle, about 0.7071 for a right angle.
            double rs1 = Math.Sin(vectorMath.Angle(bVec11.ToArray(), bVec12.ToArray()) / 2);
            double resk = 0;

            // A near-zero sine would make the formula below divide by almost nothing, so only
            // r21/2 is added, and a zero-length bisector is replaced by the reversed first side.
            if (Math.Abs(rs1) < 0.001)
            {
                if (vectorMath.Length(normVec1.ToArray()) == 0)
                {
                    normVec1 = new RCADVector(vectorMath.Scale(bVec11.ToArray(), -1));
                }
                resk += r21 / 2;
            }
            else
            {
                // r20(1−s)/(2s) is the gap between the sharp corner of the offset lines and an arc
                // of diameter r20 tangent to both. With r21 = 0, as every caller here passes, a
                // right angle and r20 = 32 give 32 × 0.2929 / 1.4142 ≈ 6.6.
                resk += (r21 + r20 * (1 - rs1)) / (2 * rs1);
            }

            // Half of r21 plus urDist1 is then added, divided by the sine only when r20 is 0. A
            // bar of diameter 20 adds 10 with a bend, or 10/0.7071 ≈ 14.1 without one, the
            // distance at which a circle of diameter 20 touches both lines.
            resk += (r21 + urDist1) / 2 / (r20 == 0 ? rs1 : 1);
            normVec1 *= resk;
            // Scaling the unit bisector by resk and adding it to embedPt gives the bar center.
            return embedPt + normVec1;
        }

        /// <summary>
        /// Находит пересечение двух линий, смещённых от своих направлений на половину суммы смещения и диаметра.
        /// </summary>
        private RCADPoint IntersectOffsets(RCADPoint pt11, RCADPoint pt12, RCADPoint pt21, RCADPoint pt22, double r1, double r2, double diameter, bool fReverse1, bool fReverse2, out RCADVector offsetDir)
        {
            // Shifts each line by half of its r plus the bar diameter and returns where the
            // shifted lines cross. Any null point or non-positive value returns null with a null
            // direction.
            if (pt11 != null && pt12 != null && pt21 != null && pt22 != null && r1 > 0 && r2 > 0 && diameter > 0)
            {
                if (IsMirrored)
                {
                    fReverse1 = !fReverse1;
                    fReverse2 = !fReverse2;
                }

                RCADVector bVec1 = new RCADVector(pt11, pt12);
                RCADVector bVec2 = new RCADVector(pt21, pt22);

                RCADVector normVec1 = bVec1.Normal.Unitary * 0.5 * (r1 + diameter);
                if (fReverse1) normVec1 = -normVec1;
                RCADVector normVec2 = bVec2.Normal.Unitary * 0.5 * (r2 + diameter);
                if (fReverse2) normVec2 = -normVec2;

                RCADPoint offsetpPt1 = pt11 + normVec1;
                RCADLine offsetLn1 = bVec1.ToLine();
                offsetLn1.MoveTo(offsetpPt1);

                RCADPoint offsetpPt2 = pt21 + normVec2;
                RCADLine offsetLn2 = bVec2.ToLine();
                offsetLn2.MoveTo(offsetpPt2);

                // offsetDir is the plain sum of the two scaled normals, so its length is generally
                // not 1.
                offsetDir = normVec1 + normVec2;

                return RCADGeom.Intersection(offsetLn1, offsetLn2);
            }

            offsetDir = null;
            return null;
        }

        /// <summary>
        /// Равномерно распределяет точки между проекциями двух точек на сторону контура со смещением внутрь.
        /// </summary>
        private List<RCADPoint> DistributePoints(RCADPoint pt1, RCADPoint pt2, RCADPoint from, RCADPoint to, double cover, double barOffset, double diameter, double bendDiameter, int count, bool fReverse, bool skipEnds, out RCADVector offsetDir)
        {
            // Spreads count−2 points evenly between the projections of from and to on the side
            // pt1→pt2, each shifted off that side; with skipEnds false, from and to themselves are
            // added at the ends. Any null point or negative size returns null with a null
            // direction.
            if (pt1 != null && pt2 != null && from != null && to != null && cover >= 0 && barOffset >= 0 && diameter >= 0 && bendDiameter >= 0)
            {
                List<RCADPoint> pts = new List<RCADPoint>();

                if (IsMirrored) fReverse = !fReverse;

                RCADVector sideVec = new RCADVector(pt1, pt2);
                // prj1 and prj2 are what sideVec.Project returns for from and to, and the span
                // between them is what gets divided.
                RCADPoint prj1 = sideVec.Project(from);
                RCADPoint prj2 = sideVec.Project(to);
                RCADVector spanVec = new RCADVector(prj1, prj2);
                RCADVector normVec = spanVec.Normal.Unitary;
                if (fReverse) normVec = -normVec;
                // The shift is cover + barOffset + half the bar diameter: 30 + 8 + 10 = 48 for a
                // 20 bar.
                normVec *= cover + barOffset + 0.5 * diameter;

                // offsetDir is taken before the fReverse flip and the scaling, so it is the plain
                // unit normal of the span.
                offsetDir = spanVec.Normal.Unitary;

                // Step = span / (count − 1), so span 600 and count 4 give steps of 200 and two
                // points at 200 and 400. A count of 2 or less produces no inner point.
                double len = spanVec.Length / (count - 1);
                RCADVector stepVec = spanVec.Unitary * len;
                RCADPoint pcp = new RCADPoint(prj1);

                if (!skipEnds) pts.Add(from);

                for (int i = 0; i < count - 2; i++)
                {
                    pcp += stepVec;
                    pts.Add(pcp + normVec);
                }

                if (!skipEnds) pts.Add(to);

                return pts;
            }

            offsetDir = null;
            return null;
        }

        #endregion
    }
}
