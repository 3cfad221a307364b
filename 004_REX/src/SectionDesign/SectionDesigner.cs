/*
 * Builds a reinforcement layout for a section, returned as a DesignResult, from the contour arrays
 * in geometry (c_F, c_C, c_K), a steel table indexed by bar numbers, and the bar, stirrup and
 * dowel settings. Calculate runs a fixed chain. PrepareGeometry makes the helper objects and
 * orients the contours. Then longitudinal bars, stirrups and dowels are written into the shared
 * result field, and the dowel step reads the stirrup profile and the bar cover values. Contours
 * and position lists are flat arrays of x, y, z triples, and vectorHelper addresses their points
 * starting from 1. CalculateFromLists takes a separate path that only copies bars and nodes
 * supplied by the caller into a fresh result.
 */
using System;
using System.Collections.Generic;
using Telemetry;
using VectorArrays;
using VectorGeometry;

namespace SectionDesign
{
    /// <summary>
    /// Holds its inputs and working objects as fields, so one instance serves one calculation at a
    /// time; each public entry point replaces result before writing to it.
    /// </summary>
    class SectionDesigner
    {
        #region
        GeometryData geometry; // geometrie objektu
        Sample bars; // parametry podélných prutů
        DowelData dowels; // parametry trnů
        StirrupData stirrups; // parametry třmínků
        SteelData steel; // parametry oceli
        /// <summary>
        /// Output under construction; every Create and Fill method writes into it, and CreateDowels
        /// also reads result.Stirrup from it.
        /// </summary>
        DesignResult result;
        /// <summary>
        /// Point-array helper; its GetPoint, SetPoint and CopyPoint calls take 1-based point
        /// numbers into flat x, y, z arrays.
        /// </summary>
        VectorArrayMath vectorHelper;
        VectorMath vectorMath;
        CurveSolver curveSolver;
        /// <summary>
        /// Scratch segment, overwritten for every bar and dowel built; only the built BarDefinition
        /// is kept.
        /// </summary>
        SectionSegment segment;
        /// <summary>
        /// Scratch spline, overwritten by each spacing calculation; only its zones are kept.
        /// </summary>
        Spline spline;
        #endregion

        // Základní konstruktor
        public SectionDesigner(GeometryData _geom, SteelData _steel, Sample _bar, DowelData _dowel, StirrupData _stir)
        {
            // The references are stored as passed. Calculate later assigns geometry.c_K and
            // geometry.K and reorders contour points through this same geometry object.
            geometry = _geom;
            bars = _bar;
            dowels = _dowel;
            stirrups = _stir;
            steel = _steel;
        }

        /// <summary>
        /// Leaves every input field unset. CalculateFromLists reads none of them, but Calculate
        /// needs all five.
        /// </summary>
        public SectionDesigner()
        {
        }

        // Výroba
        public DesignResult Calculate()
        {
            // Order matters. PrepareGeometry creates the helpers every later step uses.
            // CreateStirrups must run before CreateDowels, which reads the stirrup profile
            // result.Stirrup.
            result = new DesignResult();
            // Must come first because it creates vectorHelper, vectorMath and curveSolver, which
            // are null until then.
            PrepareGeometry();
            CreateLongitudinalBars();
            CreateStirrups();
            CreateDowels();
            return result;
        }
        public DesignResult CalculateFromLists(List<BarDefinition> barDefinitions, List<List<ControlPoint>> barPoints, List<double[]> barDirections, List<NodeData> nodes, List<List<ControlPoint>> nodePoints, List<double[]> nodeDirections)
        {
            // A new result on each call means values from an earlier call never leak in; any part
            // the Fill methods skip keeps its default (zero count, null arrays).
            result = new DesignResult();
            FillBars(barDefinitions, barPoints, barDirections);
            FillNodes(nodes, nodePoints, nodeDirections);
            return result;
        }

        #region  ŽELEZOBETONOVÉ PRUTY
        private void FillBars(List<BarDefinition> barDefinitions, List<List<ControlPoint>> barPoints, List<double[]> directions)
        {
            // All three lists must be non-empty and of equal length. Otherwise nothing is written
            // and MainBarCount stays 0. A null list throws when its Count is read.
            if (barDefinitions.Count != 0 && barDefinitions.Count == barPoints.Count && directions.Count == barDefinitions.Count)
            {
                // Only the references to the definitions are copied into a new array; the
                // BarDefinition objects themselves are shared with the caller.
                result.MainBarCount = barDefinitions.Count;
                result.MainBars = new BarDefinition[barDefinitions.Count];
                result.MainBarZones = new ControlPoint[barPoints.Count][];
                result.MainBarDirections = new double[barPoints.Count][];

                for (int i = 0; i < barDefinitions.Count; i++)
                {
                    result.MainBars[i] = barDefinitions[i];
                }

                for (int i = 0; i < barPoints.Count; i++)
                {
                    // A null zone list still gets a direction copy, while an empty list leaves
                    // both MainBarZones[i] and MainBarDirections[i] null. Example: barPoints =
                    // {null, []} gives zones {null, null} and directions {copy, null}.
                    if (barPoints[i] != null)
                    {
                        List<ControlPoint> points = barPoints[i];

                        if (points.Count != 0)
                        {
                            result.MainBarZones[i] = new ControlPoint[points.Count];
                            result.MainBarDirections[i] = new double[3];
                            // Only the first three components are read, so each directions entry
                            // needs at least three values; the result gets its own array.
                            result.MainBarDirections[i][0] = directions[i][0];
                            result.MainBarDirections[i][1] = directions[i][1];
                            result.MainBarDirections[i][2] = directions[i][2];

                            for (int j = 0; j < points.Count; j++)
                            {
                                result.MainBarZones[i][j] = points[j];
                            }
                        }
                    }
                    else
                    {
                        result.MainBarZones[i] = null;
                        result.MainBarDirections[i] = new double[3];
                        result.MainBarDirections[i][0] = directions[i][0];
                        result.MainBarDirections[i][1] = directions[i][1];
                        result.MainBarDirections[i][2] = directions[i][2];
                    }
                }
            }
        }
        private void FillNodes(List<NodeData> nodes, List<List<ControlPoint>> nodePoints, List<double[]> directions)
        {
            // Same guard as FillBars. Here the direction count is compared with nodePoints, which
            // the first test already ties to nodes.
            if (nodes.Count != 0 && nodes.Count == nodePoints.Count && directions.Count == nodePoints.Count)
            {
                result.NodeCount = nodes.Count;
                result.Nodes = new NodeData[nodes.Count];
                result.NodeZones = new ControlPoint[nodePoints.Count][];
                result.NodeDirections = new double[nodePoints.Count][];

                for (int i = 0; i < nodes.Count; i++)
                {
                    result.Nodes[i] = nodes[i];
                }

                for (int i = 0; i < nodePoints.Count; i++)
                {
                    List<ControlPoint> points = nodePoints[i];
                    // Until the branch below runs, the result shares the caller's direction array.
                    // A non-empty point list replaces it with a three-value copy. Unlike FillBars
                    // there is no null test, so every nodePoints entry must be a list.
                    result.NodeDirections[i] = directions[i];

                    // Pokud jsou betonářské pruty
                    if (points.Count != 0)
                    {
                        result.NodeZones[i] = new ControlPoint[points.Count];
                        result.NodeDirections[i] = new double[3];
                        result.NodeDirections[i][0] = directions[i][0];
                        result.NodeDirections[i][1] = directions[i][1];
                        result.NodeDirections[i][2] = directions[i][2];

                        for (int j = 0; j < points.Count; j++)
                        {
                            result.NodeZones[i][j] = points[j];
                        }
                    }
                }
            }
        }
        #endregion ŽELEZOBETONOVÉ PRUTY

        #region  GEOMETRIE
        /// <summary>
        /// Must run before any Create step. It sets up the helpers and makes sure c_K has points
        /// before orientation.
        /// </summary>
        private void PrepareGeometry()
        {
            vectorHelper = new VectorArrayMath();
            vectorMath = new VectorMath();
            curveSolver = new CurveSolver();

            // c_K is filled from its own copy of c_C, so orienting one contour later
            // does not change the other. K takes the flag that goes with it.
            if (geometry.c_K == null || geometry.Column_Type == GeometryShape.Other)
            {
                // Taken when c_K is missing or the shape is Other. c_K becomes an equal-length
                // copy of c_C's coordinates.
                geometry.c_K = new double[geometry.c_C.Length];
                geometry.c_C.CopyTo(geometry.c_K, 0);
                geometry.K = geometry.var_C;
            }

            OrientContours();
        }
        /// <summary>
        /// Each contour has its point order reversed when its flag is false and kept when true. c_F
        /// goes with var_L, c_C with var_C and c_K with K. All later edge vectors and offsets
        /// depend on this order.
        /// </summary>
        private void OrientContours()
        {
            if (!geometry.var_L)
            {
                vectorHelper.ReversePoints(geometry.c_F);
            }
            if (!geometry.var_C)
            {
                vectorHelper.ReversePoints(geometry.c_C);
            }
            // Circular shapes skip the orientation of c_K.
            if (geometry.Column_Type != GeometryShape.Circular && !geometry.K)
            {
                vectorHelper.ReversePoints(geometry.c_K);
            }
        }
        #endregion GEOMETRIE
        #region Výroba ŽEL.BETON.PRUTŮ

        /// <summary>
        /// Bars 0 and 1 always come from the first side. Bars 2 and 3 exist only when IsActive and
        /// come from the second side, so the arrays hold 4 or 2 slots.
        /// </summary>
        private void CreateLongitudinalBars()
        {
            result.MainBarCount = bars.IsActive ? 4 : 2;
            result.MainBars = new BarDefinition[result.MainBarCount];
            result.MainBarSteel = new int[result.MainBarCount];
            result.MainBarZones = new ControlPoint[result.MainBarCount][];
            result.MainBarDirections = new double[result.MainBarCount][];

            // For each bar index, CreateBarSpline fills the zones and direction, and CreateEdgeBar
            // then fills MainBars and MainBarSteel. The spline call must come first because
            // CreateEdgeBar reads MainBarZones[barIndex][0].
            CreateFirstSideBars();

            if (bars.IsActive)
            {
                CreateSecondSideBars();
            }
        }
        private void CreateFirstSideBars()
        {
            // Start distance along the edge is Maximum plus half of the Version bar diameter.
            // Example: 30 + 0.5 * 12 = 36. If the Capacity entry has a hook with diameter 10 and
            // bend diameter 40, the next step adds 10 + 20, giving 66.
            double offset = bars.Maximum + 0.5 * steel.array[bars.Version].Diameter;
            double elevation;
            int steelIndex;

            // The extra offset is added only when the steel entry has a non-zero HookStart or
            // HookEnd.
            if (steel.array[bars.Capacity].HookStart != 0 || steel.array[bars.Capacity].HookEnd != 0)
            {
                steelIndex = bars.Capacity;
                offset += steel.array[steelIndex].Diameter + 0.5 * steel.array[steelIndex].BendDiameter;
            }

            // The spline runs along the c_F edge from point Level to point Level + 1, so Level + 1
            // must be a valid point number.
            CreateBarSpline(0, bars.Level, offset, bars.Ratio); // Prostřed vrchní

            offset = bars.Variance + steel.array[bars.Version].Diameter / 2d;
            // Height is taken from the z of c_F point 1 and raised by cover plus half the bar
            // diameter.
            elevation = vectorHelper.GetPointZ(geometry.c_F, 1) + offset;
            CreateEdgeBar(0, bars.Level - 1, bars.Version, bars.Total, new double[] { 0, 0, 1 }, elevation); // Vrchní levá

            offset = bars.Total + 0.5 * steel.array[bars.Capacity].Diameter;

            if (steel.array[bars.Version].HookStart != 0 || steel.array[bars.Version].HookEnd != 0)
            {
                steelIndex = bars.Version;
                offset += steel.array[steelIndex].Diameter + 0.5 * steel.array[steelIndex].BendDiameter;
            }

            // Uses the next edge, Level + 1 to Level + 2. The roles of Version and Capacity are
            // swapped compared with bar 0.
            CreateBarSpline(1, bars.Level + 1, offset, bars.Minimum); // Prostřed spodní

            offset = bars.Variance + steel.array[bars.Capacity].Diameter / 2d;
            // One extra Version diameter lifts bar 1 above bar 0 so the two layers stack.
            elevation = vectorHelper.GetPointZ(geometry.c_F, 1) + offset + steel.array[bars.Version].Diameter;
            CreateEdgeBar(1, bars.Level, bars.Capacity, bars.Maximum, new double[] { 0, 0, 1 }, elevation); // Spodní levá
        }
        /// <summary>
        /// Mirrors CreateFirstSideBars with the Mean/Index/Rank/Threshold/Offset/Count set of
        /// values, using edges Count and Count + 1.
        /// </summary>
        private void CreateSecondSideBars()
        {
            double offset = bars.Mean + 0.5 * steel.array[bars.Index].Diameter;
            double elevation;
            int steelIndex;

            if (steel.array[bars.Rank].HookStart != 0 || steel.array[bars.Rank].HookEnd != 0)
            {
                steelIndex = bars.Rank;
                offset += steel.array[steelIndex].Diameter + 0.5 * steel.array[steelIndex].BendDiameter;
            }

            CreateBarSpline(2, bars.Count, offset, bars.Weight); // Prostřed vrchní

            offset = bars.Threshold + steel.array[bars.Index].Diameter / 2d;
            // The second side is measured down from the top, where top = c_F point 1 z + H, so the
            // bars point along -Z.
            elevation = vectorHelper.GetPointZ(geometry.c_F, 1) + geometry.H - offset;
            CreateEdgeBar(2, bars.Count - 1, bars.Index, bars.Offset, new double[] { 0, 0, -1 }, elevation); // Vrchní pravá

            offset = bars.Offset + 0.5 * steel.array[bars.Rank].Diameter;

            if (steel.array[bars.Index].HookStart != 0 || steel.array[bars.Index].HookEnd != 0)
            {
                steelIndex = bars.Index;
                offset += steel.array[steelIndex].Diameter + 0.5 * steel.array[steelIndex].BendDiameter;
            }

            CreateBarSpline(3, bars.Count + 1, offset, bars.Scale); // Prostřed spodní

            offset = bars.Threshold + steel.array[bars.Rank].Diameter / 2d;
            // Subtracting the Index diameter puts bar 3 one Index diameter below bar 2, mirroring
            // the stacking on the first side.
            elevation = vectorHelper.GetPointZ(geometry.c_F, 1) + geometry.H - offset - steel.array[bars.Index].Diameter;
            CreateEdgeBar(3, bars.Count, bars.Rank, bars.Mean, new double[] { 0, 0, -1 }, elevation); // Spodní pravá
        }
        /// <summary>
        /// Builds a two-point bar along the c_F edge between startPoint and startPoint + 1, at the
        /// given elevation, and stores it as MainBars[barIndex] with its steel index.
        /// </summary>
        private void CreateEdgeBar(int barIndex, int startPoint, int steelIndex, double shift, double[] direction, double elevation)
        {
            int endPoint = startPoint + 1;
            // endPoint is set before startPoint wraps, so Level 0 gives edge (last point, 1).
            // Indices below 1 wrap by the point count of c_F.
            if (startPoint < 1) { startPoint += geometry.c_F.Length / 3; }
            if (endPoint < 1) { endPoint += geometry.c_F.Length / 3; }

            // Unit vector of the edge, made from the difference of its two end points. The points
            // are read after the wrap so that index 0 becomes the last point.
            double[] edge = vectorMath.Normalize(vectorMath.Subtract(vectorHelper.GetPoint(geometry.c_F, startPoint), vectorHelper.GetPoint(geometry.c_F, endPoint)));
            direction = vectorMath.Normalize(direction);

            double[] barDirection = new double[result.MainBarDirections[barIndex].Length];
            result.MainBarDirections[barIndex].CopyTo(barDirection, 0);
            barDirection = vectorMath.Scale(vectorMath.Normalize(barDirection), result.MainBarZones[barIndex][0].Start);

            // Room for two points: slot 1 is the start end and slot 2 is the end end.
            double[] points = new double[6];
            double[] point = new double[3];

            int[] ends;
            int end;

            ends = new int[] { startPoint, endPoint };

            for (end = 0; end < 2; end++)
            {
                // The plan position comes from the contour point and the height from elevation, so
                // the bar is horizontal whatever the contour's z values are.
                vectorHelper.SetPoint(point, 1, vectorHelper.GetPointX(geometry.c_F, ends[end]), vectorHelper.GetPointY(geometry.c_F, ends[end]), elevation);
                // The first end moves by +shift along the edge and the second by -shift, so both
                // ends move by the same distance in opposite senses along the edge line.
                point = vectorMath.Add(point, vectorMath.Scale(edge, (end == 0 ? 1 : -1) * shift));
                vectorHelper.CopyPoint(points, end + 1, point, 1);
            }

            // The count of 2 matches the two points written above. All hook and bend values come
            // from the same steel entry as the diameter.
            segment = new SectionSegment(points, direction, 2, steel.array[steelIndex].HookStart, steel.array[steelIndex].HookEnd, steel.array[steelIndex].Diameter, steel.array[steelIndex].Steel, steel.array[steelIndex].HookBendDiameter, steel.array[steelIndex].BendDiameter, steelIndex);
            result.MainBars[barIndex] = segment.Build();
            result.MainBarSteel[barIndex] = steelIndex;
        }
        /// <summary>
        /// Divides one c_F edge into zones. The edge length comes from points pointIndex and
        /// pointIndex + 1, the usable range runs from start to length - start, and spacing is
        /// passed to Spline.
        /// </summary>
        private void CreateBarSpline(int barIndex, int pointIndex, double start, double spacing)
        {
            // Unlike CreateEdgeBar there is no wrap, so pointIndex + 1 must lie within c_F.
            double[] edge = vectorMath.Subtract(vectorHelper.GetPoint(geometry.c_F, pointIndex), vectorHelper.GetPoint(geometry.c_F, pointIndex + 1));
            double length = vectorMath.Magnitude(edge);
            result.MainBarDirections[barIndex] = vectorMath.Normalize(edge);
            // Example: an edge 1000 long with start 66 gives the range 66 to 934.
            spline = new Spline(new double[] { start, length - start }, new double[] { spacing });
            result.MainBarZones[barIndex] = spline.GetZones();
        }
        #endregion

        #region Výroba STŘMÍNKŮ
        /// <summary>
        /// When Closed is false, nothing is written and result.Stirrup stays null.
        /// ComputeDowelPositions then builds its own profile from c_K instead.
        /// </summary>
        private void CreateStirrups()
        {
            if (!stirrups.Closed)
            {
                return;
            }

            // Spacing is computed even when the profile below fails to build, because it depends
            // only on contours and cover values.
            CreateStirrupSpacing();

            // With dowels, cover is raised so that the stirrup clears them: at least EdgeDistance
            // minus the stirrup diameter.
            double cover = stirrups.Edge;

            if (dowels.FullLength)
            {
                cover = Math.Max(cover, dowels.EdgeDistance - steel.array[stirrups.BarNumber].Diameter);
            }

            double[] contour = null;
            int extraPoints = 0;
            // With extraPoints fixed at 0, a circular section gets a closed 36-point ring, one
            // point every 10 degrees, and open stays false.
            int pointCount = 36;
            bool open = false;

            if (geometry.Column_Type == GeometryShape.Circular)
            {
                contour = CreateCirclePoints(pointCount, extraPoints);
                if (extraPoints > 0)
                {
                    open = true;
                }
                pointCount += extraPoints + (open ? 1 : 0);
            }
            else
            {
                // The profile works on a copy, so it cannot change geometry.c_K, which the dowel
                // code still reads.
                contour = new double[geometry.c_K.Length];
                geometry.c_K.CopyTo(contour, 0);
                pointCount = contour.Length / 3;
            }

            // The closed flag is the inverse of open. Cover, diameter, bend and hook values all
            // come from the one stirrup steel entry at BarNumber.
            ProfileBuilder profile = new ProfileBuilder(contour, pointCount, !open, steel.array[stirrups.BarNumber].Diameter, steel.array[stirrups.BarNumber].Steel, cover, steel.array[stirrups.BarNumber].HookBendDiameter, steel.array[stirrups.BarNumber].BendDiameter, steel.array[stirrups.BarNumber].HookStart, steel.array[stirrups.BarNumber].HookEnd, stirrups.BarNumber);

            result.Stirrup = profile.Build();
            result.StirrupSteel = stirrups.BarNumber;
            result.StirrupCount = 1;
        }
        /// <summary>
        /// Spaces the stirrups along the vertical distance between c_F and c_C at their first
        /// points, after removing the end covers.
        /// </summary>
        private void CreateStirrupSpacing()
        {
            // This point keeps c_F point 1's x and y but takes c_C point 1's z, so corner is
            // purely vertical and its length is the height difference.
            double[] corner = vectorMath.Subtract(new double[] { vectorHelper.GetPointX(geometry.c_F, 1), vectorHelper.GetPointY(geometry.c_F, 1), vectorHelper.GetPointZ(geometry.c_C, 1) }, vectorHelper.GetPoint(geometry.c_F, 1));
            result.StirrupDirection = vectorMath.Normalize(corner);

            // Half a stirrup diameter is removed so the length is measured to the stirrup axis.
            double length = vectorMath.Magnitude(corner) - 0.5 * steel.array[stirrups.BarNumber].Diameter;

            length -= vectorHelper.Larger(bars.Variance + steel.array[bars.Version].Diameter + steel.array[bars.Capacity].Diameter, stirrups.Edge);

            if (dowels.FullLength && dowels.AnchorLength > 0)
            {
                // Hooked dowels shorten the stirrup zone by one dowel diameter plus half of
                // HookBendDiameter.
                length -= steel.array[dowels.BarNumber].Diameter + 0.5 * steel.array[dowels.BarNumber].HookBendDiameter;
            }

            // Example: Edge 40 and stirrup diameter 8 give 44. With bars active, Threshold 50 and
            // two 12 mm bars give 50 + 12 + 12 + 4 = 78, so start becomes 78.
            double start = stirrups.Edge + 0.5 * steel.array[stirrups.BarNumber].Diameter;

            if (bars.IsActive)
            {
                start = Math.Max(start, bars.Threshold + steel.array[bars.Index].Diameter + steel.array[bars.Rank].Diameter + 0.5 * steel.array[stirrups.BarNumber].Diameter);
            }

            // The first argument is the usable length left after the start offset, and start
            // itself is passed as the last argument.
            spline = new Spline(length - start, stirrups.Spacing, 0d, 0d, 1, start);
            result.StirrupZones = spline.GetZones();
        }
        /// <summary>
        /// Returns points on a circle of radius R around c_K point 1 in plan, all at c_K point 1's
        /// z. The array holds segmentCount + extraCount points, plus one more when there are
        /// extras.
        /// </summary>
        private double[] CreateCirclePoints(int segmentCount, int extraCount)
        {
            bool hasExtra = extraCount > 0 ? true : false;
            double[] points = new double[3 * (segmentCount + extraCount + (hasExtra ? 1 : 0))];

            double radius = geometry.R;
            // Example: 36 segments give an angle of 2π / 36, which is 10 degrees.
            double angle = 2 * Math.PI / segmentCount;
            // Point i sits at angle -step * angle. Starting at 0 gives 0°, -10°, -20° and so on.
            // Starting at -1 puts the first point at +10°.
            int step = hasExtra ? -1 : 0;

            for (int i = 0; i < segmentCount + extraCount + (hasExtra ? 1 : 0); i++)
            {
                vectorHelper.SetPoint(points, i + 1, vectorHelper.GetPointX(geometry.c_K, 1) + radius * Math.Cos(-step * angle), vectorHelper.GetPointY(geometry.c_K, 1) + radius * Math.Sin(-step * angle), vectorHelper.GetPointZ(geometry.c_K, 1));
                step++;
            }

            return points;
        }
        #endregion

        #region Výroba TRNŮ
        /// <summary>
        /// Runs only when FullLength is true and must follow CreateStirrups, because positions may
        /// come from result.Stirrup.
        /// </summary>
        private void CreateDowels()
        {
            if (!dowels.FullLength)
            {
                return;
            }

            // Filled by ComputeDowelPositions as flat triples: plan positions, hook directions,
            // and base directions taken before corner overrides.
            double[] positions = null;
            double[] directions = null;
            double[] baseDirections = null;
            ComputeDowelPositions(ref positions, ref directions, ref baseDirections);

            double diameter = steel.array[dowels.BarNumber].Diameter;
            // A positive Length sets the dowel top above the surface. Otherwise the top is
            // EdgeDistance below it.
            double top = vectorHelper.GetPointZ(geometry.c_C, 1) + (dowels.Length > 0 ? dowels.Length : -dowels.EdgeDistance);
            // The dowel foot sits above the c_F base by bottom cover, two main bar diameters and
            // half a dowel diameter. The same stack is used in CreateStirrupSpacing.
            double bottom = vectorHelper.GetPointZ(geometry.c_F, 1) + bars.Variance + steel.array[bars.Version].Diameter + steel.array[bars.Capacity].Diameter + 0.5 * diameter;

            // A layout value that matches no case leaves Dowels and DowelCount unset, although
            // DowelSteel is still written below.
            switch (dowels.Layout)
            {
                case DowelLayoutKind.HookedInward:
                    CreateSingleDowels(positions, directions, baseDirections, bottom, top);
                    break;

                case DowelLayoutKind.HookedOutward:
                    CreatePairedDowels(positions, directions, baseDirections, bottom, top);
                    break;

                case DowelLayoutKind.UShaped:
                    CreateLoopDowels(positions, directions, baseDirections, bottom, top);
                    break;
            }

            result.DowelSteel = dowels.BarNumber;
        }
        private void ComputeDowelPositions(ref double[] positions, ref double[] directions, ref double[] baseDirections)
        {
            double[] axis;
            NodeData profile;
            int[] counts;

            if (geometry.Column_Type == GeometryShape.Circular)
            {
                axis = new double[] { 1, 0, 0 };
                // Circular footings take a separate path: dowels are spread round the circle by
                // count LayerCount, with no per-edge counts and no offset compensation. The base
                // directions are copied before returning.
                curveSolver.CircleLayout(ref positions, ref directions, vectorHelper.GetPoint(geometry.c_K, 1), axis, geometry.R, stirrups.Closed ? result.Stirrup.Cover + result.Stirrup.Diameter : dowels.EdgeDistance, dowels.LayerCount, steel.array[dowels.BarNumber].Diameter, true);
                baseDirections = new double[directions.Length];
                directions.CopyTo(baseDirections, 0);
                return;
            }

            // Without stirrups, a bare profile is built straight from c_K with EdgeDistance as
            // cover and zero or empty steel values, only so that positions can be laid out along
            // it.
            if (!stirrups.Closed)
            {
                profile = new ProfileBuilder(geometry.c_K, geometry.c_K.Length / 3, true, 0, "", dowels.EdgeDistance, 0, 0, 0, 0, 0).Build();
            }
            else
            {
                // With stirrups, dowels are laid out on the built stirrup profile itself.
                profile = result.Stirrup;
            }
            // The loop below fills two entries per pass, LayerCount then BarCount, so profile.PointCount -
            // 1 must be even. With 5 it gives 4 entries: LayerCount, BarCount, LayerCount, BarCount.
            counts = new int[profile.PointCount - 1];

            for (int i = 0; i < counts.Length;)
            {
                counts[i++] = dowels.LayerCount;
                counts[i++] = dowels.BarCount;
            }

            // Each entry of counts is the number of dowels for one profile edge, in edge order.
            curveSolver.ProfileLayout(ref positions, ref directions, profile, counts, steel.array[dowels.BarNumber].Diameter);

            // baseDirections keeps the layout's own directions. The copy must come before
            // CompensateOffsets, which overwrites some entries of directions.
            baseDirections = new double[directions.Length];
            directions.CopyTo(baseDirections, 0);

            CompensateOffsets(ref directions);
        }

        /// <summary>
        /// Overwrites the direction at each corner dowel of a non-circular outline. The edge
        /// vectors come from c_K, walked two edges per pass.
        /// </summary>
        private void CompensateOffsets(ref double[] directions)
        {
            if (geometry.Column_Type == GeometryShape.Circular)
            {
                return;
            }

            // edge is a 0-based count of edges used, and position is the 1-based dowel number in
            // directions.
            int edge = 0;
            int position = 1;
            bool firstShorter = IsFirstEdgeShorter();

            // Each pass covers two edges, so edge rises by 2. Corner dowels are shared by
            // neighbouring edges, so position advances by the count minus one. With LayerCount = 4 and
            // BarCount = 3, positions 1, 4, 6, 9 are overwritten.
            while (edge < geometry.c_K.Length / 3)
            {
                double[] edgeVector = GetEdgeVector(edge++ + 1);
                double[] offset;

                // When the first edge is shorter, corners reached after odd edges get the
                // perpendicular of the edge and those after even edges get the normalized edge
                // itself. Otherwise the two roles swap.
                if (firstShorter)
                {
                    offset = vectorMath.Perpendicular2D(edgeVector);
                }
                else
                {
                    offset = vectorMath.Normalize(edgeVector);
                }

                vectorHelper.CopyPoint(directions, position, offset, 1);
                position += dowels.LayerCount - 1;

                edgeVector = GetEdgeVector(edge++ + 1);

                if (! firstShorter)
                {
                    offset = vectorMath.Perpendicular2D(edgeVector);
                }
                else
                {
                    offset = vectorMath.Normalize(edgeVector);
                }

                vectorHelper.CopyPoint(directions, position, offset, 1);
                position += dowels.BarCount - 1;
            }
        }

        /// <summary>
        /// Writes one dowel per position, in position order. Each runs straight down from top to
        /// bottom, and when AnchorLength &gt; 0 it gets a third point turned out at the foot.
        /// </summary>
        private void CreateSingleDowels(double[] positions, double[] directions, double[] baseDirections, double bottom, double top)
        {
            int count = positions.Length / 3;
            // The point count follows from this: 3 points with an anchor, 2 without.
            bool hooked = dowels.AnchorLength > 0;
            double[] up = new double[] { 0, 0, 1 }; // Lokální osa Z u trnů je v globálním Z
            double[] points;
            double[] direction;
            double[] axis;
            double[] baseDirection;
            double x;
            double y;

            points = new double[(hooked ? 3 : 2) * 3];

            result.DowelCount = count;
            result.Dowels = new BarDefinition[count];

            for (int index = 0; index < count; index++)
            {
                x = vectorHelper.GetPointX(positions, index + 1);
                y = vectorHelper.GetPointY(positions, index + 1);
                direction = vectorHelper.GetPoint(directions, index + 1);
                // A hooked dowel uses global Z as its local axis; a straight dowel uses its
                // direction.
                axis = hooked ? up : direction;
                baseDirection = vectorHelper.GetPoint(baseDirections, index + 1);

                #region V globálních souřadnicích
                vectorHelper.SetPoint(points, 1, x, y, top);
                vectorHelper.SetPoint(points, 2, x, y, bottom);
                if (hooked)
                {
                    // The hook point lies AnchorLength from the foot against direction. Paired
                    // dowels place it along direction instead.
                    vectorHelper.CopyPoint(points, 3, vectorMath.Add(vectorHelper.GetPoint(points, 2), vectorMath.Scale(direction, -dowels.AnchorLength)), 1);
                }
                #endregion

                segment = new SectionSegment(points, baseDirection, direction, axis, hooked ? 3 : 2, steel.array[dowels.BarNumber].HookStart, steel.array[dowels.BarNumber].HookEnd, steel.array[dowels.BarNumber].Diameter, steel.array[dowels.BarNumber].Steel, steel.array[dowels.BarNumber].HookBendDiameter, steel.array[dowels.BarNumber].BendDiameter, dowels.BarNumber);
                result.Dowels[index] = segment.Build();
            }
        }
        /// <summary>
        /// Walks positions from 1 and builds both dowels of each pair. Each dowel is stored at its
        /// own position number minus one, so Dowels lines up with the positions array.
        /// </summary>
        private void CreatePairedDowels(double[] positions, double[] directions, double[] baseDirections, double bottom, double top)
        {
            int count = positions.Length / 3;
            int pointIndex;
            bool hooked = dowels.AnchorLength > 0;
            bool skip, shifted;
            double[] up = new double[] { 0, 0, 1 }; // Lokální osa Z u trnů je v globálním Z
            double[] points;
            double[][] pairDirections;
            double[][] pairAxes;
            double[][] pairBaseDirections;
            double[] xs;
            double[] ys;

            #region Pomocné vektory, vypočítají se pouze 1x
            points = new double[(hooked ? 3 : 2) * 3];

            pairDirections = new double[2][];
            pairAxes = new double[2][];
            pairBaseDirections = new double[2][];
            xs = new double[2];
            ys = new double[2];
            #endregion

            result.DowelCount = count;
            result.Dowels = new BarDefinition[count];

            // pair counts completed pairs (count / 2 of them), and index is the 1-based position
            // that seeks a partner.
            int pair = 0;
            int index = 1;
            int partner = 0;

            while (pair < count / 2)
            {
                partner = GetPairedIndex(index, out shifted, out skip);

                // A skipped index does not use up a pair: pair is stepped back here and forward
                // again below, while index still moves on.
                if (skip)
                {
                    pair--;
                }
                else
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        pointIndex = j == 0 ? index : partner;

                        xs[j] = vectorHelper.GetPointX(positions, pointIndex);
                        ys[j] = vectorHelper.GetPointY(positions, pointIndex);
                        pairDirections[j] = vectorHelper.GetPoint(directions, pointIndex);
                        pairAxes[j] = hooked ? up : pairDirections[j];
                        pairBaseDirections[j] = vectorHelper.GetPoint(baseDirections, pointIndex);
                    }

                    if (hooked)
                    {
                        // Turns both hook directions only when the pair is close enough; see
                        // RotatePairDirections.
                        RotatePairDirections(xs, ys, ref pairDirections, dowels.AnchorLength, steel.array[dowels.BarNumber].Diameter);
                    }

                    for (int j = 0; j < 2; ++j)
                    {
                        pointIndex = j == 0 ? index : partner;
                        vectorHelper.SetPoint(points, 1, xs[j], ys[j], top);
                        // In a shifted pair both feet rise by one dowel diameter, so that pair
                        // sits one layer above unshifted pairs.
                        vectorHelper.SetPoint(points, 2, xs[j], ys[j], bottom + (shifted ? steel.array[dowels.BarNumber].Diameter : 0));

                        if (hooked)
                        {
                            vectorHelper.CopyPoint(points, 3, vectorMath.Add(vectorHelper.GetPoint(points, 2), vectorMath.Scale(pairDirections[j], dowels.AnchorLength)), 1);
                        }

                        segment = new SectionSegment(points, pairBaseDirections[j], pairDirections[j], pairAxes[j], hooked ? 3 : 2, steel.array[dowels.BarNumber].HookStart, steel.array[dowels.BarNumber].HookEnd, steel.array[dowels.BarNumber].Diameter, steel.array[dowels.BarNumber].Steel, steel.array[dowels.BarNumber].HookBendDiameter, steel.array[dowels.BarNumber].BendDiameter, dowels.BarNumber);
                        result.Dowels[pointIndex - 1] = segment.Build();
                    }
                }

                pair++;
                index++;
            }
        }
        /// <summary>
        /// Rotates both hook directions about Z by asin(diameter / distance), where distance is the
        /// plan gap between the pair.
        /// </summary>
        private void RotatePairDirections(double[] xs, double[] ys, ref double[][] directions, double hookLength, double diameter)
        {
            double distance = vectorMath.Magnitude(vectorMath.Subtract(new double[] { xs[0], ys[0], 0 }, new double[] { xs[1], ys[1], 0 }));

            // No change when the gap is more than twice the hook length or is zero. The single |
            // evaluates both tests, but the result is the same as ||.
            if (distance > 2 * hookLength | distance == 0)
            {
                return;
            }

            // Example: a gap of 200 and a diameter of 20 give asin(0.1), about 0.1002 rad or
            // 5.74°. Math.Asin returns NaN if the diameter exceeds the gap.
            double angle = Math.Asin(diameter / distance);

            for (int k = 0; k < 2; k++)
            {
                directions[k] = vectorMath.RotateZ(directions[k], angle);
            }
        }
        /// <summary>
        /// Joins each pair of positions into one U-shaped dowel, so there are half as many dowels
        /// as positions, stored in order at Dowels[loop].
        /// </summary>
        private void CreateLoopDowels(double[] positions, double[] directions, double[] baseDirections, double bottom, double top)
        {
            int count = positions.Length / 6;
            double[] points = new double[12];
            result.DowelCount = count;
            result.Dowels = new BarDefinition[count];

            int loop = 0;
            int index = 1;
            int partner = 0;
            bool shifted;
            bool skip;

            // A skip steps loop back, so Dowels[loop] is still filled in order with no gaps.
            while (loop < count)
            {
                partner = GetPairedIndex(index, out shifted, out skip);

                if (skip)
                {
                    loop--;
                }
                else
                {
                    #region "Koutové" body prutů přiřazené upraveným souřadnicím
                    // The first pair member gives the first leg and the partner gives the second.
                    double x1 = vectorHelper.GetPointX(positions, index);
                    double y1 = vectorHelper.GetPointY(positions, index);
                    double x2 = vectorHelper.GetPointX(positions, partner);
                    double y2 = vectorHelper.GetPointY(positions, partner);

                    vectorHelper.SetPoint(points, 1, x1, y1, top);
                    vectorHelper.SetPoint(points, 2, x1, y1, bottom + (shifted ? steel.array[dowels.BarNumber].Diameter : 0));

                    // The second bottom point copies the first one's z, so a shifted lift applies
                    // to the whole base of the U.
                    vectorHelper.SetPoint(points, 3, x2, y2, vectorHelper.GetPointZ(points, 2));
                    vectorHelper.SetPoint(points, 4, x2, y2, top);

                    double[] loopDirections = new double[6];

                    // Both legs' base directions go into one six-value array, first leg then
                    // partner.
                    vectorHelper.CopyPoint(loopDirections, 1, baseDirections, index);
                    vectorHelper.CopyPoint(loopDirections, 2, baseDirections, partner);

                    // Four points make top, bottom, bottom, top. The two leg directions are passed
                    // separately.
                    segment = new SectionSegment(points, loopDirections, vectorHelper.GetPoint(directions, index), vectorHelper.GetPoint(directions, partner), 4, steel.array[dowels.BarNumber].HookStart, steel.array[dowels.BarNumber].HookEnd, steel.array[dowels.BarNumber].Diameter, steel.array[dowels.BarNumber].Steel, steel.array[dowels.BarNumber].HookBendDiameter, steel.array[dowels.BarNumber].BendDiameter, dowels.BarNumber);
                    result.Dowels[loop] = segment.Build();
                    #endregion
                }

                loop++;
                index++;
            }
        }
        /// <summary>
        /// Maps a 1-based corner or edge position to the position across the outline. It sets skip
        /// when the position was already used, and shifted when that pair's feet must be raised.
        /// </summary>
        private int GetPairedIndex(int index, out bool shifted, out bool skip)
        {
            shifted = false;
            skip = false;
            bool firstShorter;

            firstShorter = IsFirstEdgeShorter();

            // Index of the last dowel round a four-edge outline whose corners are shared. With LayerCount
            // = 4 and BarCount = 3, last = 10. Index 1 pairs with 9 when the first edge is
            // shorter, otherwise with 4. Indices 2 and 3 pair with 8 and 7. Index 5 pairs with 10.
            int last = (dowels.LayerCount + dowels.BarCount - 2) * 2;

            // Index 1 is the first corner. Its partner depends on which of the first two edges is
            // shorter.
            if (index == 1)
            {
                if (firstShorter)
                {
                    return last - dowels.BarCount + 2;
                }

                return dowels.LayerCount;
            }
            else if (index < dowels.LayerCount)
            {
                // Positions inside the first edge pair with positions counted back along the
                // opposite edge. They are raised when the first edge is the longer one.
                shifted = !firstShorter;
                return last - dowels.BarCount + 2 - (index - 1);
            }
            else if (index == dowels.LayerCount)
            {
                if (firstShorter)
                {
                    return index + dowels.BarCount - 1;
                }

                // When the first edge is longer, the dowel at index LayerCount has already been used as
                // the partner of index 1, so it is skipped.
                skip = true;
                return 0;
            }
            else
            {
                // Positions beyond LayerCount pair back from last. Example with LayerCount = 4 and
                // BarCount = 3: index 6 gives 10 - 2 + 1 = 9. Here the pair is raised when the
                // first edge is shorter.
                shifted = firstShorter;
                return last - (index - dowels.LayerCount) + 1;
            }
        }

        /// <summary>
        /// Compares the lengths of c_K's first two edges. Equal lengths and circular shapes both
        /// give false.
        /// </summary>
        private bool IsFirstEdgeShorter()
        {
            if (geometry.Column_Type == GeometryShape.Circular)
            {
                return false;
            }

            double first = vectorMath.Magnitude(GetEdgeVector(1));
            double second = vectorMath.Magnitude(GetEdgeVector(2));
            // A strict comparison, so a square gives false and uses the same branch as a first
            // edge that is longer.
            return first < second;
        }
        /// <summary>
        /// Returns the vector between c_K point index and the next point, using 1-based numbers.
        /// </summary>
        private double[] GetEdgeVector(int index)
        {
            // An index past the point count gives null instead of a vector.
            if (index > geometry.c_K.Length / 3)
            {
                return null;
            }

            // The last edge wraps back to point 1, so an outline with n points has n edges.
            return vectorMath.Subtract(vectorHelper.GetPoint(geometry.c_K, index), vectorHelper.GetPoint(geometry.c_K, (index == geometry.c_K.Length / 3 ? 1 : index + 1)));
        }
        #endregion
    }
}
