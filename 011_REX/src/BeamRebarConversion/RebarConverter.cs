/*
 * Converts reinforcement bar groups into point data for drawing beam sections. ConvertBars sends
 * each group by bar type either to ConvertStirrup, paired with a run-length grouping of bar
 * spacings from GroupBarSpacing, or to ConvertPolyBars, which emits one state per placement
 * position. Both converters read bar parameters through ReinforcementRules.ReadObservation, fill
 * the group's secondary value when it is zero, and then call BuildBarPoints. BuildBarPoints lays
 * the segments out in a local 2D frame, turns bends into corner, hook or arc points, maps them
 * onto the group's Y/Z axes and moves them to a placement position. The flat xyz arrays that
 * result are then passed through ToSectionCoordinates and TranslatePoints, which use the section
 * size and start point held from the constructor.
 */
namespace BeamRebarConversion
{
    /// <summary>
    /// Holds the section size, start point, code, steel settings and version string for one beam,
    /// and reuses them for every group it converts; groups passed in are mutated (secondary value,
    /// position order).
    /// </summary>
    internal class RebarConverter
    {
        /// <summary>
        /// Multiplier applied to lengths read from groups; at 1 the values pass through unchanged,
        /// and ConvertStirrup multiplies by a literal 1 instead.
        /// </summary>
        public const double UnitFactor = 1d;
        /// <summary>
        /// Offset added to every converted point by TranslatePoints as the last step of both
        /// converters.
        /// </summary>
        LinkModels.RobotPoint startPoint;
        /// <summary>
        /// Section size used by ToSectionCoordinates to centre points: half the width is subtracted
        /// from one axis and half the height from another.
        /// </summary>
        double sectionWidth, sectionHeight;
        /// <summary>
        /// Passed to every ReinforcementRules instance and compared with BA in ResolveBarShape.
        /// </summary>
        REX.Common.Robot.Reinforcement.eRobotRnfCode rnfCode;
        readonly VectorGeometry.VectorMath vectorGeometry;
        readonly VectorArrays.VectorArrayMath arrays;
        /// <summary>
        /// Supplies the steel names and strengths that make up the bar labels.
        /// </summary>
        REX.Common.Robot.RobotReinfSettings settings;
        /// <summary>
        /// Its first six characters are compared in BuildBarPoints, so it must hold at least six
        /// characters or Substring throws there.
        /// </summary>
        string robotVersion;
        static RebarConverter() { }
        /// <summary>
        /// Stores the beam context and creates the vector and array helpers once, so all later
        /// conversions share them.
        /// </summary>
        public RebarConverter(LinkModels.RobotPoint _StartPnt,
            double _SectionB,
            double _SectionH,
            REX.Common.Robot.Reinforcement.eRobotRnfCode _Code,
            REX.Common.Robot.RobotReinfSettings _Settings,
            string _RobotVersion)
        {
            this.startPoint = _StartPnt;
            this.sectionWidth = _SectionB;
            this.sectionHeight = _SectionH;
            this.rnfCode = _Code;
            this.vectorGeometry = new VectorGeometry.VectorMath();
            this.arrays = new VectorArrays.VectorArrayMath();
            this.settings = _Settings;
            this.robotVersion = _RobotVersion;
        }

        /// <summary>
        /// Produces one TrajectoryState per entry in group.Positions, all with the same shape and
        /// differing only by the placement position handed to BuildBarPoints; an empty Positions
        /// list gives an empty result.
        /// </summary>
        public System.Collections.Generic.List<BarShapes.TrajectoryState> ConvertPolyBars(RebarEntries.RebarGroup group)
        {
            // Rules are built from the stored code, so the values ReadObservation returns depend
            // on it.
            var rules = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            var positionCount = group.Positions.Count;

            var states = new System.Collections.Generic.List<BarShapes.TrajectoryState>(positionCount);

            for (int i = 0; i < group.Positions.Count; i++)
            {
                BarShapes.TrajectoryState state = new BarShapes.TrajectoryState();
                state.Threshold = 0;
                // Diameter and shape length are copied as they are, scaled only by UnitFactor.
                state.Magnitude = group.GetDiameter() * RebarConverter.UnitFactor;
                state.Bias = group.GetShapeLength() * RebarConverter.UnitFactor;

                if (group.GetBarSubType() == butl.IRCBarSubType.FSTRP_CROSS)
                {
                    state.Intersection = new double[3] { 0, 1d, 0 };
                }
                else
                {
                    state.Intersection = new double[3] { 0, -1d, 0 };
                }

                if (group.GetSteelType() == butl.IRCSteelType.TRANSVERSAL)
                {
                    // Strength is divided by 1,000,000 and formatted with "#0", so a strength of
                    // 500000000 gives the label suffix "500"; the format rounds any fraction to a
                    // whole number.
                    state.Label = settings.TranSteelName + " " + (
                        settings.TranSteelStrength / 1000000d).ToString("#0");
                }
                else
                {
                    state.Label = settings.LongSteelName + " " + (
                        settings.LongSteelStrength / 1000000d).ToString("#0");

                }

                double tolerance = 0, axis = 0, offset = 0;
                double[] normal = new double[3];
                double[] tangent = new double[3];

                int originIndex;
                bool isClosed;

                // Revision and EndHook are filled here and later passed to BuildBarPoints as its
                // start and end hook flags; a nonzero value drops that end segment from the drawn
                // points.
                rules.ReadObservation(
                    group, out state.Revision, out state.EndHook, out tolerance, out axis, out offset, out normal, out tangent,
                    out originIndex, out isClosed);

                // RotateAxes cycles the components, so a normal of (1, 2, 3) is stored as (2, 3,
                // 1).
                state.Normal = RotateAxes(normal);
                state.Tangent = RotateAxes(tangent);
                state.Tolerance = tolerance * RebarConverter.UnitFactor;
                state.Axis = axis * RebarConverter.UnitFactor;
                state.Offset = offset * RebarConverter.UnitFactor;
                state.Scale = state.Offset;
                state.Iterations = group.Segments.Count - 1;

                // BuildBarPoints offsets hook points by half the group's secondary value, so it
                // has to be set before the call; left at zero, those points would sit exactly on
                // the segment ends.
                if (group.GetSecondaryValue() == 0)
                {
                    group.SetSecondaryValue(offset);
                }

                double[] startPoints;
                // The flag false keeps BuildBarPoints from forcing near-full-turn bends into the
                // circle branch, which ConvertStirrup can request. If the group has no segments,
                // Origin stays null and the next line throws, which ConvertBars catches for the
                // whole bar.
                BuildBarPoints(group, i, originIndex, state.Revision, state.EndHook, isClosed, false, out startPoints, out state.Origin, out state.Iterations);
                // Points are centred on the section first and only then shifted by the start
                // point; TranslatePoints also returns a new array of whole xyz triples.
                state.Origin = ToSectionCoordinates(state.Origin, sectionWidth, sectionHeight);
                state.Origin = TranslatePoints(state.Origin, startPoint.ToArray());
                // The point count is the r that BuildBarPoints reports, which already includes any
                // points added for bends and arcs.
                state.PointCount = state.Iterations;
                // Clone gives Direction its own array, so later edits to one do not show up in the
                // other.
                state.Direction = (double[])state.Origin.Clone();
                state.Intersection = RotateAxes(group.GetDirectionZ().ToArray());

                states.Add(state);
            }

            return states;
        }

        /// <summary>
        /// Returns true for exactly six shape codes; ConvertStirrup passes the result to
        /// BuildBarPoints to enable its near-full-turn adjustment.
        /// </summary>
        public bool IsStirrupShape(RebarEntries.RebarGroup group)
        {
            ushort shapeCode = group.GetShapeCode();

            if (shapeCode == 8000 ||
                shapeCode == 8001 ||
                shapeCode == 8002 ||
                shapeCode == 9930 ||
                shapeCode == 9931 ||
                shapeCode == 9932)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a single layout from the first placement position only (index 0); the spread of
        /// bars along the beam is described separately by GroupBarSpacing in ConvertBars.
        /// </summary>
        public RebarLayouts.RebarLayoutData ConvertStirrup(RebarEntries.RebarGroup group)
        {
            RebarLayouts.RebarLayoutData layout = new RebarLayouts.RebarLayoutData();
            RobotReinforcement.ReinforcementRules rules = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            _ = group.Positions.Count;

            layout.Depth = 0;
            layout.Ratio = group.GetDiameter() * RebarConverter.UnitFactor;
            if (group.GetSteelType() == butl.IRCSteelType.TRANSVERSAL)
            {
                layout.Label = settings.TranSteelName + " " + (
                    settings.TranSteelStrength / 1000000d).ToString("#0");
            }
            else
            {
                layout.Label = settings.LongSteelName + " " + (
                    settings.LongSteelStrength / 1000000d).ToString("#0");
            }


            double tolerance = 0, axis = 0, offset = 0;
            double[] normal = new double[3];
            double[] tangent = new double[3];
            int originIndex;
            bool isClosed;
            double[] startPoints;

            // Sections and Rows are filled here and then serve as the start and end hook flags for
            // BuildBarPoints.
            rules.ReadObservation(
                    group, out layout.Sections, out layout.Rows, out tolerance, out axis, out offset, out normal, out tangent,
                    out originIndex, out isClosed);
            layout.Spacings = RotateAxes(normal);
            layout.Lengths = RotateAxes(tangent);
            // Width, height, spacing and cover are taken unscaled; spacing and cover both receive
            // the same offset value.
            layout.Width = tolerance * 1;
            layout.Height = axis * 1;
            layout.Spacing = offset * 1;
            layout.Cover = offset * 1;
            layout.IsClosed = isClosed;

            // As in ConvertPolyBars, the secondary value must be nonzero before BuildBarPoints
            // uses half of it for hook offsets.
            if (group.GetSecondaryValue() == 0)
            {
                group.SetSecondaryValue(offset);
            }

            // Point count r comes back in layout.Count and the points in layout.Positions, as
            // 1-based xyz triples.
            BuildBarPoints(group, 0, originIndex, layout.Sections, layout.Rows, isClosed, IsStirrupShape(group), out startPoints, out layout.Positions, out layout.Count);

            // Sets the first coordinate of every point to 0 and keeps the other two, flattening
            // the shape onto one plane before ToSectionCoordinates moves that zero into the third
            // slot.
            for (int i = 0; i < layout.Count; i++)
            {
                arrays.SetPoint(layout.Positions, i + 1, 0, arrays.GetPointY(layout.Positions, i + 1), arrays.GetPointZ(layout.Positions, i + 1));
            }

            layout.Positions = ToSectionCoordinates(layout.Positions, sectionWidth, sectionHeight);
            layout.Positions = TranslatePoints(layout.Positions, startPoint.ToArray());

            // Index mirrors the point count, and Offsets is an independent copy of the final
            // positions.
            layout.Index = layout.Count;
            layout.Offsets = (double[])layout.Positions.Clone();

            return layout;
        }

        /// <summary>
        /// Returns Low for a null group, for any code other than BA, and for any shape code not
        /// listed; only BA codes are classified.
        /// </summary>
        public App.Levels.Level2 ResolveBarShape(RebarEntries.RebarGroup group)
        {
            App.Levels.Level2 level = App.Levels.Level2.Low;


            if (group != null)
            {
                var code = this.rnfCode;
                if (code == REX.Common.Robot.Reinforcement.eRobotRnfCode.BA)
                {
                    ushort shapeCode = group.GetShapeCode();
                    // The range split picks the switch: 400, 420, 422 and 429 give High; 500, 520,
                    // 521 and 522 give Low; 624 gives Critical.
                    if (shapeCode <= 429)
                    {
                        switch (shapeCode)
                        {
                            case 400:
                            case 420:
                            case 422:
                            case 429:
                                return App.Levels.Level2.High;
                        }
                    }
                    else
                    {
                        switch (shapeCode)
                        {
                            case 500:
                            case 520:
                            case 521:
                            case 522:
                                return App.Levels.Level2.Low;
                            case 624:
                                return App.Levels.Level2.Critical;
                        }
                    }
                }
            }
            return level;
        }

        /// <summary>
        /// Splits the sorted X positions into runs of equal spacing: Width is the run's first X,
        /// Depth the spacing, Height the summed length and Index the number of spacings. For X = 0,
        /// 100, 200, 350, 500 this gives {0, 100, 200, 2}, then {200, 150, 300, 3}, because the
        /// final run's Index is raised by one before it is added. Fewer than two positions give an
        /// empty list.
        /// </summary>
        public System.Collections.Generic.List<App.Geometry2.Dimensions> GroupBarSpacing(RebarEntries.RebarGroup group, out double[] direction)
        {
            System.Collections.Generic.List<App.Geometry2.Dimensions> spacingGroups = new System.Collections.Generic.List<App.Geometry2.Dimensions>();
            App.Geometry2.Dimensions current;
            int index;
            double spacing;

            // The direction is always (0, 0, 1), whatever the group holds.
            direction = new double[3] { 0, 0, 1 };
            if (group.GetPositions().Count > 1)
            {
                // Sorting reorders the group's positions in place, so later readers of the same
                // group see them in the new order.
                group.SortPositions();

                // The first run starts at position 0 with the spacing between positions 0 and 1,
                // counted as one spacing.
                current = new App.Geometry2.Dimensions();
                current.Width = group.GetPositions()[0].GetX() * RebarConverter.UnitFactor;
                current.Depth = (group.GetPositions()[1].GetX() * RebarConverter.UnitFactor) - current.Width;
                current.Height = current.Depth;
                current.Index = 1;
                for (index = 2; index < group.GetPositions().Count; index++)
                {
                    spacing = ((group.GetPositions()[index].GetX() - group.GetPositions()[index - 1].GetX()) * RebarConverter.UnitFactor);
                    // Two spacings count as equal when they differ by less than 0.001 after
                    // scaling.
                    if (System.Math.Abs(spacing - current.Depth) < 0.001)
                    {
                        current.Height = current.Height + current.Depth;
                        current.Index = current.Index + 1;
                    }
                    else
                    {
                        // A different spacing closes the current run and starts a new one at the
                        // previous position, so adjacent runs share that boundary X.
                        spacingGroups.Add(current);
                        current = new App.Geometry2.Dimensions();
                        current.Width = group.GetPositions()[index - 1].GetX() * RebarConverter.UnitFactor;
                        current.Depth = spacing;
                        current.Height = current.Depth;
                        current.Index = 1;
                    }
                }
                // The last run is only added after the loop, with its Index raised by one.
                current.Index = current.Index + 1;
                spacingGroups.Add(current);
            }

            return spacingGroups;
        }

        /// <summary>
        /// Distributes every group in a: the seven stirrup bar types go to c, with their spacing
        /// runs at the same index in e, and all other types add their per-position states to b. b,
        /// c and e are always new lists, even when a is empty.
        /// </summary>
        public void ConvertBars(ref System.Collections.Generic.List<RebarEntries.RebarGroup> a, out System.Collections.Generic.List<BarShapes.TrajectoryState> b, out System.Collections.Generic.List<RebarLayouts.RebarLayoutData> c, out System.Collections.Generic.List<System.Collections.Generic.List<App.Geometry2.Dimensions>> e)
        {

            b = new System.Collections.Generic.List<BarShapes.TrajectoryState>();
            c = new System.Collections.Generic.List<RebarLayouts.RebarLayoutData>();
            e = new System.Collections.Generic.List<System.Collections.Generic.List<App.Geometry2.Dimensions>>();
            int barIndex = 0;
            RebarLayouts.RebarLayoutData layout;
            double[] direction;
            System.Collections.Generic.List<App.Geometry2.Dimensions> spacingGroups;

            System.Collections.Generic.List<BarShapes.TrajectoryState> states;
            foreach (var bar in a)
            {
                try
                {
                    // GetBarType is called again for each comparison; only these seven types take
                    // the stirrup path.
                    if (bar.GetBarType() == butl.IRCBarType.SINGLEStirrup ||
                                bar.GetBarType() == butl.IRCBarType.TIEStirrup ||
                                bar.GetBarType() == butl.IRCBarType.OUTQuadrupleStirrup ||
                                bar.GetBarType() == butl.IRCBarType.QuadrupleStirrup ||
                                bar.GetBarType() == butl.IRCBarType.DoubleStirrup ||
                                bar.GetBarType() == butl.IRCBarType.OUTDoubleStirrup ||
                                bar.GetBarType() == butl.IRCBarType.TripleStirrup)
                    {

                        layout = ConvertStirrup(bar);
                        direction = new double[3] { 0, 0, 0 };
                        spacingGroups = GroupBarSpacing(bar, out direction);
                        // Both results are added only after both calls succeed, so c and e stay
                        // index-aligned even when one of the calls throws.
                        c.Add(layout);
                        e.Add(spacingGroups);
                    }
                    else
                    {
                        // AddRange runs only after every position has converted, so a failing bar
                        // adds no partial states to b.
                        states = ConvertPolyBars(bar);
                        b.AddRange(states);
                    }
                }
                catch (System.Exception)
                {
                    // Any exception for a bar shows a message box with its running index and shape
                    // code, and the loop moves on to the next bar.
                    System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + barIndex.ToString() + " ShapeCode = " + bar.GetShapeCode().ToString());
                }
                // The counter advances for failed bars too, so the index shown matches the bar's
                // place in a.
                barIndex++;
            }
        }

        /// <summary>
        /// Maps each xyz triple to (y - sectionWidth/2, z - c/2, x), using the sectionWidth field
        /// and parameter c. Example: with width 300 and c = 600, (10, 200, 300) becomes (50, 0,
        /// 10).
        /// </summary>
        double[] ToSectionCoordinates(double[] a, double b, double c)
        {
            var clipPoints = (double[])a.Clone();
            // (length + 1) / 3 with integer division equals length / 3 for whole triples; a
            // trailing partial triple is copied over by Clone but not converted.
            int num3 = (a.GetLength(0) + 1) / 3;
            for (int i = 0; i < num3; i++)
            {

                clipPoints[i * 3] = 1 * (a[(i * 3) + 1] - 0.5 * sectionWidth);
                clipPoints[(i * 3) + 1] = 1 * (a[(i * 3) + 2] - 0.5 * c);
                clipPoints[(i * 3) + 2] = 1 * (a[i * 3] );

            }

            return clipPoints;
        }

        /// <summary>
        /// Returns a new array (a[1], a[2], a[0]); only the first three entries of a are read.
        /// </summary>
        double[] RotateAxes(double[] a)
        {
            double[] rotated = new double[3];
            rotated[0] = a[1];
            rotated[1] = a[2];
            rotated[2] = a[0];
            return rotated;
        }

        /// <summary>
        /// Returns a new array with b added to each complete xyz triple of a; the arrays helpers
        /// take 1-based point indices, hence the loop from 1 to the count.
        /// </summary>
        double[] TranslatePoints(double[] a, double[] b)
        {
            int IntCountClip = (a.GetLength(0) + 1) / 3;
            double[] clipPointsTrans = new double[IntCountClip * 3];

            if (IntCountClip > 0)
            {
                for (int i = 1; i <= IntCountClip; i++)
                {
                    double[] point = new double[3];
                    arrays.CopyPoint(point, 1, a, i);
                    point = vectorGeometry.Add(point, b);
                    arrays.SetPoint(clipPointsTrans, i, point[0], point[1], point[2]);
                }
            }

            return clipPointsTrans;
        }

        /// <summary>
        /// Builds the bar outline for one placement. n receives segment start points, p the final
        /// point list and r its point count; it returns false, with n and p null and r 0, when
        /// there are no segments. Segments are first walked in a 2D frame, bends are then turned
        /// into points, and the points are mapped onto the group's Y/Z axes, shifted so the chosen
        /// origin point sits at zero, and moved to Positions[positionIndex].
        /// </summary>
        bool BuildBarPoints(RebarEntries.RebarGroup a, int positionIndex, int originIndex, int startHook, int endHook, bool isClosed, bool isStirrupShape,
            out double[] n, out double[] p, out int r)
        {

            n = null;
            r = 0;
            p = null;
            if (a.Segments.Count > 0)
            {

                // n and endPoints hold one start and one end point per segment, and both are read
                // with 1-based indices, so segment k (from 0) is point k + 1.
                n = new double[a.Segments.Count * 3];
                var endPoints = new double[a.Segments.Count * 3];

                // Heading starts along +X; each segment's angle rotates it, so a segment's heading
                // is the sum of the angles of all segments up to and including it.
                double[] direction = new double[3] { 1, 0, 0 };
                double[] normal;
                double[] currentPoint = new double[3];
                int segmentIndex = 0;
                foreach (var segment in a.Segments)
                {

                    #region 法線の方向を計算

                    // From the second segment on, the cursor moves half the bend diameter toward
                    // the bend centre, with the side chosen by the sign of the angle, and then
                    // back out along the same offset turned by the bend angle, so the next
                    // straight part starts past the bend's arc.
                    if (segmentIndex > 0)
                    {
                        normal = vectorGeometry.Perpendicular2D(direction);
                        normal = vectorGeometry.Normalize(normal);

                        //ｉｆ図心に移動する場合は、次の鉄筋端部の一部を表示面内に移動させる。
                        if (segment.GetAngle() > 0)
                        {
                            normal = vectorGeometry.Scale(normal, -0.5 * segment.GetBendDiameter());
                        }
                        else
                        {
                            normal = vectorGeometry.Scale(normal, 0.5 * segment.GetBendDiameter());
                        }
                        //基準点を図心に移動
                        currentPoint = vectorGeometry.Add(currentPoint, normal);
                        // Reversing and rotating the offset puts the cursor on the far side of the
                        // bend, facing the new heading.
                        normal = vectorGeometry.Scale(normal, -1);
                        normal = vectorGeometry.RotateZ(normal, segment.GetAngle());
                        currentPoint = vectorGeometry.Add(currentPoint, normal);
                    }
                    direction = vectorGeometry.RotateZ(direction, segment.GetAngle());
                    arrays.CopyPoint(n, segmentIndex + 1, currentPoint, 1);
                    direction = vectorGeometry.Normalize(direction);
                    direction = vectorGeometry.Scale(direction, segment.GetLength());
                    currentPoint = vectorGeometry.Add(currentPoint, direction);
                    // Each segment's end is recorded before segmentIndex advances, so endPoints[k]
                    // and n[k + 1] enclose the bend arc between them.
                    arrays.CopyPoint(endPoints, segmentIndex + 1, currentPoint, 1);

                    segmentIndex++;
                    #endregion
                }

                // One vertex per straight joint plus one, before hooks are removed: a nonzero
                // start hook also moves originIndex back by one so it keeps pointing at the same
                // vertex.
                r = a.Segments.Count + 1;
                {
                    double[] hookPoint = new double[3];
                    double angle;

                    if (startHook != 0)
                    {
                        r = r - 1;
                        originIndex = originIndex - 1;
                    }
                    if (endHook != 0)
                    {
                        r = r - 1;
                    }
                    // Room for two points per vertex plus 96 doubles (32 points), enough for one
                    // full arc; the array is trimmed to r points afterwards.
                    p = new double[96 + r * 2 * 3];
                    int pointIndex = 1;

                    double[] pointA = new double[3];
                    double[] pointB = new double[3];
                    double[] prevLine = new double[3];
                    double[] nextLine = new double[3];
                    double[] prevCoefficients = new double[3];
                    double[] nextCoefficients = new double[3];
                    bool hasInnerPoint = false;
                    double[] innerPoint = new double[3];

                    int bendIndex = 0;

                    foreach (var bend in a.Segments)
                    {
                        #region スターラップはリング状で描く
                        // With a start hook the first segment emits nothing; without one, its
                        // start point opens the list.
                        if (bendIndex != 0 || startHook == 0)
                        {
                            if (bendIndex == 0 && startHook == 0)
                            {
                                arrays.CopyPoint(p, pointIndex, n, 1);
                                pointIndex++;
                            }

                            if (bendIndex > 0)
                            {
                                #region スターラップの垂直方向の線がある場合断面後の座標を計算
                                // prevLine runs along the previous segment (from n[bendIndex] and
                                // endPoints[bendIndex]) and nextLine along the current one; their
                                // line coefficients are used for the corner intersection.
                                arrays.CopyPoint(pointA, 1, n, bendIndex);
                                arrays.CopyPoint(pointB, 1, endPoints, bendIndex);
                                prevLine = vectorGeometry.Subtract(pointA, pointB);
                                prevCoefficients = vectorGeometry.LineNormal(pointB, prevLine);
                                arrays.CopyPoint(pointA, 1, endPoints, bendIndex + 1);
                                arrays.CopyPoint(pointB, 1, n, bendIndex + 1);
                                nextLine = vectorGeometry.Subtract(pointA, pointB);
                                nextCoefficients = vectorGeometry.LineNormal(pointB, nextLine);
                                #endregion

                                angle = System.Math.Abs(bend.GetAngle());

                                // For a two-segment stirrup shape whose bend is within 0.1 of a
                                // full turn, adding 0.1 lifts the angle over the full-turn
                                // threshold below, e.g. 2π - 0.05 becomes 2π + 0.05.
                                if (isStirrupShape && a.Segments.Count == 2)
                                {
                                    if (System.Math.Abs(bend.GetAngle() - 2 * System.Math.PI) < 0.1)
                                    {
                                        angle += 0.1;
                                    }
                                }

                                // A full turn is drawn as a 32-point arc, and the break then ends
                                // the segment loop, so no later segment (and no end point) is
                                // emitted.
                                if (angle >= 2 * System.Math.PI - 0.0001)
                                {
                                    // Summing the angles of the segments before this one gives the
                                    // previous segment's heading; the arc centre lies half the
                                    // bend diameter away, perpendicular to that heading.
                                    double angleSum = 0;
                                    for (int j = 0; j < bendIndex; j++)
                                    {
                                        angleSum = angleSum + a.Segments[j].GetAngle();
                                    }

                                    double step = angle / 32;
                                    double startAngle = angleSum + 0.5 * System.Math.PI;
                                    double radius = 0.5 * a.Segments[bendIndex].GetBendDiameter();
                                    arrays.CopyPoint(pointA, 1, n, bendIndex);
                                    arrays.CopyPoint(pointB, 1, pointA, 1);
                                    pointB[0] = pointB[0] + radius * System.Math.Cos(startAngle);
                                    pointB[1] = pointB[1] + radius * System.Math.Sin(startAngle);

                                    prevLine = vectorGeometry.Subtract(pointB, pointA);
                                    double extraAngle = 0;
                                    double[] firstPoint = new double[3] { 0, 0, 0 };
                                    double[] toFirst = new double[3] { 0, 0, 0 };
                                    // If points were already emitted, the arc is widened by
                                    // extraAngle = atan(distance/radius) at each end, where
                                    // distance runs from the previous segment's start to the first
                                    // point; when distance equals radius, extraAngle is π/4.
                                    if (pointIndex > 1)
                                    {
                                        arrays.CopyPoint(firstPoint, 1, p, 1);
                                        toFirst = vectorGeometry.Subtract(pointA, firstPoint);
                                        double distance = vectorGeometry.Magnitude(toFirst);
                                        extraAngle = System.Math.Atan(distance / radius);
                                        prevLine = vectorGeometry.Subtract(pointB, firstPoint);
                                        step = (angle + 2 * extraAngle) / 32;
                                        startAngle = startAngle + extraAngle;
                                        arrays.CopyPoint(pointA, 1, n, bendIndex);
                                        arrays.CopyPoint(pointB, 1, pointA, 1);
                                        pointB[0] = pointB[0] + radius * System.Math.Cos(startAngle);
                                        pointB[1] = pointB[1] + radius * System.Math.Sin(startAngle);

                                        prevLine = vectorGeometry.Subtract(pointB, firstPoint);
                                    }

                                    // Each step turns the radius vector about the centre pointB
                                    // and emits centre plus radius; all 32 points are written.
                                    for (int i = 0; i < 32; i++)
                                    {
                                        prevLine = vectorGeometry.RotateZ(prevLine, step);
                                        pointA = vectorGeometry.Add(pointB, prevLine);
                                        arrays.CopyPoint(p, pointIndex, pointA, 1);
                                        pointIndex++;
                                    }
                                    // r grows by 30: the 32 arc points stand in for two of the
                                    // counted vertices.
                                    r = r + 32 - 2;
                                    break;
                                }

                                // For bends of 180 degrees up to less than a full turn, the corner
                                // is replaced by offset points rather than a line intersection.
                                if (angle >= System.Math.PI - 0.0001 && angle < 2 * System.Math.PI)//if（エクステンションの値）が180度以上場合スパスパターンを変更する。
                                {
                                    // An interior bend (not next to a hook) gets two points, each
                                    // half the secondary value from the segment ends along the
                                    // adjoining lines; the extra point raises r and moves
                                    // originIndex forward when it is at or after this position.
                                    if (((bendIndex > 1 && startHook > 0) || startHook == 0) &&
                                        ((bendIndex < a.Segments.Count - 1 && endHook > 0) || endHook == 0))
                                    {
                                        normal = vectorGeometry.Normalize(prevLine);
                                        normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue());
                                        arrays.CopyPoint(hookPoint, 1, endPoints, bendIndex);
                                        hookPoint = vectorGeometry.Add(hookPoint, normal);

                                        arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);
                                        if (originIndex >= pointIndex - 1)
                                        { originIndex = originIndex + 1; }
                                        r = r + 1;
                                        pointIndex++;

                                        normal = vectorGeometry.Normalize(nextLine);
                                        normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue());
                                        arrays.CopyPoint(hookPoint, 1, n, bendIndex + 1);
                                        hookPoint = vectorGeometry.Add(hookPoint, normal);
                                        arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);
                                    }
                                    else if (bendIndex <= System.Math.Round((double)(a.Segments.Count / 2)))
                                    {
                                        // Next to a hook, a single point is placed: in the first
                                        // half of the segments it is offset from the next
                                        // segment's start, otherwise from the previous segment's
                                        // end. The halfway test uses integer division, so 5
                                        // segments give 2, and Round has no effect.
                                        normal = vectorGeometry.Normalize(nextLine);
                                        normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue() + a.GetDiameter());
                                        arrays.CopyPoint(hookPoint, 1, n, bendIndex + 1);
                                        hookPoint = vectorGeometry.Add(hookPoint, normal);
                                        arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);
                                    }
                                    else
                                    {
                                        normal = vectorGeometry.Normalize(prevLine);
                                        normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue() + a.GetDiameter());
                                        arrays.CopyPoint(hookPoint, 1, endPoints, bendIndex);
                                        hookPoint = vectorGeometry.Add(hookPoint, normal);
                                        arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);
                                    }
                                }
                                else if (angle >= 0.74 * System.Math.PI && angle <= 0.76 * System.Math.PI && isClosed == false
                                    && (bendIndex != 1 || startHook != 0) && (bendIndex != a.Segments.Count - 1 || endHook != 0))//フック130度の時の一部分だけ座標を変更する。
                                {
                                    // Bends between 0.74π and 0.76π (about 2.325 to 2.388 rad) on
                                    // open bars use the same one-point rule, except at the first
                                    // and last bend when that end has no hook.
                                    if (bendIndex <= System.Math.Round((double)(a.Segments.Count / 2)))
                                    {
                                        normal = vectorGeometry.Normalize(nextLine);
                                        normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue() + a.GetDiameter());
                                        arrays.CopyPoint(hookPoint, 1, n, bendIndex + 1);
                                        hookPoint = vectorGeometry.Add(hookPoint, normal);
                                        arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);

                                    }
                                    else
                                    {
                                        normal = vectorGeometry.Normalize(prevLine);
                                        normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue() + a.GetDiameter());
                                        arrays.CopyPoint(hookPoint, 1, endPoints, bendIndex);
                                        hookPoint = vectorGeometry.Add(hookPoint, normal);
                                        arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);
                                    }
                                }
                                else
                                {
                                    // Any other bend becomes the intersection of the two segment
                                    // lines; its third coordinate is forced to 0.
                                    hookPoint = vectorGeometry.IntersectLines(prevCoefficients, nextCoefficients);
                                    arrays.SetPoint(p, pointIndex, hookPoint[0], hookPoint[1], 0);
                                    hookPoint = new double[3];
                                    // At the first bend of an open bar with no start hook and
                                    // origin 0 or 1, an extra point half the secondary value plus
                                    // half the diameter from the segment end is kept aside; it
                                    // later replaces the origin used for shifting.
                                    if (angle >= 0.74 * System.Math.PI && angle <= 0.76 * System.Math.PI && isClosed == false && bendIndex == 1 && startHook == 0)
                                    {
                                        if (originIndex == 0 || originIndex == 1)
                                        {
                                            hasInnerPoint = true;
                                            if (bendIndex <= System.Math.Round((double)(a.Segments.Count / 2)))
                                            {
                                                normal = vectorGeometry.Normalize(nextLine);
                                                normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue() + 0.5 * a.GetDiameter());
                                                arrays.CopyPoint(hookPoint, 1, n, bendIndex + 1);
                                                hookPoint = vectorGeometry.Add(hookPoint, normal);
                                                arrays.SetPoint(innerPoint, 1, hookPoint[0], hookPoint[1], 0);
                                            }
                                            else
                                            {
                                                normal = vectorGeometry.Normalize(prevLine);
                                                normal = vectorGeometry.Scale(normal, 0.5 * a.GetSecondaryValue() + 0.5 * a.GetDiameter());
                                                arrays.CopyPoint(hookPoint, 1, endPoints, bendIndex);
                                                hookPoint = vectorGeometry.Add(hookPoint, normal);
                                                arrays.SetPoint(innerPoint, 1, hookPoint[0], hookPoint[1], 0);
                                            }
                                        }
                                    }
                                }

                                // Exactly one slot is consumed per bend here, in addition to any
                                // extra point that advanced pointIndex earlier.
                                pointIndex++;
                            }
                            // Without an end hook the last segment's end point closes the list.
                            if (bendIndex == a.Segments.Count - 1 && endHook == 0)
                            {
                                arrays.CopyPoint(p, pointIndex, endPoints, bendIndex + 1);
                                pointIndex++;
                            }
                        }
                        #endregion

                        bendIndex++;
                    }

                    // Only the first r points are kept; any slots beyond them are dropped.
                    double[] trimmedPoints = new double[r * 3];
                    for (int t = 0; t < r; t++)
                    {
                        arrays.CopyPoint(trimmedPoints, t + 1, p, t + 1);
                    }
                    p = trimmedPoints;

                    int originPoint = originIndex;
                    // For closed bars the first and last points are both replaced by the
                    // intersection of the line through points 1 and 2 with the line through points
                    // 4 and 5, so at least five points are needed.
                    if (isClosed)
                    {
                        arrays.CopyPoint(pointA, 1, p, 1);
                        arrays.CopyPoint(pointB, 1, p, 2);
                        prevLine = vectorGeometry.Subtract(pointA, pointB);
                        prevCoefficients = vectorGeometry.LineNormal(pointA, prevLine);

                        arrays.CopyPoint(pointA, 1, p, 4);
                        arrays.CopyPoint(pointB, 1, p, 5);
                        nextLine = vectorGeometry.Subtract(pointA, pointB);
                        nextCoefficients = vectorGeometry.LineNormal(pointA, nextLine);
                        hookPoint = vectorGeometry.IntersectLines(prevCoefficients, nextCoefficients);

                        arrays.SetPoint(p, 1, hookPoint[0], hookPoint[1], 0);
                        arrays.SetPoint(p, r, hookPoint[0], hookPoint[1], 0);
                    }
                    // Local x and y are mapped to x * unit DirectionY + y * unit DirectionZ; the
                    // local third coordinate is discarded.
                    double[] axisY = new double[3];
                    axisY[0] = a.GetDirectionY().GetX();
                    axisY[1] = a.GetDirectionY().GetY();
                    axisY[2] = a.GetDirectionY().GetZ();
                    axisY = vectorGeometry.Normalize(axisY);
                    double[] axisZ = new double[3];
                    axisZ[0] = a.GetDirectionZ().GetX();
                    axisZ[1] = a.GetDirectionZ().GetY();
                    axisZ[2] = a.GetDirectionZ().GetZ();
                    axisZ = vectorGeometry.Normalize(axisZ);
                    double[] partY = new double[3];
                    double[] partZ = new double[3];

                    for (int t = 0; t < r; t++)
                    {
                        arrays.CopyPoint(pointA, 1, p, t + 1);
                        partY = vectorGeometry.Scale(axisY, pointA[0]);
                        partZ = vectorGeometry.Scale(axisZ, pointA[1]);
                        pointB = vectorGeometry.Add(partY, partZ);
                        arrays.CopyPoint(p, t + 1, pointB, 1);
                    }
                    // The inner point gets the same mapping so it can serve as the shift origin in
                    // the same frame.
                    if (hasInnerPoint)
                    {
                        arrays.CopyPoint(pointA, 1, innerPoint, 1);
                        partY = vectorGeometry.Scale(axisY, pointA[0]);
                        partZ = vectorGeometry.Scale(axisZ, pointA[1]);
                        pointB = vectorGeometry.Add(partY, partZ);
                        arrays.CopyPoint(innerPoint, 1, pointB, 1);
                    }
                    //2012/10/19. 20.1.3のバージョンのbugだけ対応する。
                    if (this.robotVersion.Substring(0, 6) == "20.1.3" && a.GetSteelType() != butl.IRCSteelType.TRANSVERSAL && a.GetShapeCode() == 21000)
                    {
                        // When the version string starts with "20.1.3", the bar is not
                        // transversal, the shape code is 21000 and DirectionY.X or DirectionZ.Z is
                        // below -0.5, the origin becomes the lowest point by third coordinate,
                        // ties within 0.001 broken by the smallest first coordinate.
                        if (a.GetDirectionY().GetX() < -0.5 || a.GetDirectionZ().GetZ() < -0.5)
                        {
                            // The search starts at 999999, so coordinates above that would never
                            // be picked.
                            double minZ = 999999d;
                            for (int t = 0; t < r; t++)
                            {
                                double z = arrays.GetPointZ(p, t + 1);
                                if (z < minZ)
                                {
                                    minZ = z;
                                }
                            }
                            var lowestPoints = new System.Collections.Generic.List<int>();
                            for (int t = 0; t < r; t++)
                            {
                                double z = arrays.GetPointZ(p, t + 1);
                                if (System.Math.Abs(z - minZ) < 0.001)
                                {
                                    lowestPoints.Add(t);
                                }
                            }

                            double minX = 999999d;
                            foreach (int lowestIndex in lowestPoints)
                            {
                                double x =
                                    arrays.GetPointX(p, lowestIndex + 1);
                                if (x < minX)
                                {
                                    minX = x;
                                }
                            }
                            int foundIndex = -1;
                            foreach (int lowestIndex in lowestPoints)
                            {
                                double x =
                                    arrays.GetPointX(p, lowestIndex + 1);
                                if (System.Math.Abs(x - minX) < 0.001)
                                {
                                    foundIndex = lowestIndex;
                                    break;
                                }
                            }

                            // Only a found point overrides the origin; originPoint is a 0-based
                            // index.
                            if (foundIndex > -1)
                            {
                                originPoint = foundIndex;
                            }
                        }
                    }

                    //クリップを描く順番を決める

                    double[] shift = new double[3];
                    // The chosen point (or the inner point, when one exists) is subtracted from
                    // every point, moving it to the origin.
                    arrays.CopyPoint(shift, 1, p, originPoint + 1);
                    if (hasInnerPoint)
                    {
                        arrays.CopyPoint(shift, 1, innerPoint, 1);
                    }
                    shift[0] = -shift[0];
                    shift[1] = -shift[1];
                    shift[2] = -shift[2];

                    var shiftedPoint = new double[3] { 0, 0, 0 };
                    for (int t = 0; t < r; t++)
                    {
                        shiftedPoint = arrays.GetPoint(p, t + 1);
                        shiftedPoint[0] = shiftedPoint[0] + shift[0];
                        shiftedPoint[1] = shiftedPoint[1] + shift[1];
                        shiftedPoint[2] = shiftedPoint[2] + shift[2];
                        arrays.CopyPoint(p, t + 1, shiftedPoint, 1);
                    }


                    // Finally every point is moved to the placement at positionIndex, which must
                    // be a valid index into Positions.
                    double[] position = new double[3];
                    position[0] = a.Positions[positionIndex].GetX();
                    position[1] = a.Positions[positionIndex].GetY();
                    position[2] = a.Positions[positionIndex].GetZ();
                    for (int t = 0; t < r; t++)
                    {
                        arrays.CopyPoint(pointA, 1, p, t + 1);
                        pointB = vectorGeometry.Add(pointA, position);
                        arrays.CopyPoint(p, t + 1, pointB, 1);
                    }
                    // true only after the full outline has been written; n, p and r are set on
                    // both return paths.
                    return true;
                }
            }
            return false;
        }

    }
}
