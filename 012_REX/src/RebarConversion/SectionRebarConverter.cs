/*
 * Turns reinforcement bars into point lists in a cross-section frame, plus spacing groups for
 * distributed bars. ConvertBars routes each bar by type either to ConvertSpecialBar with
 * GetSpacingGroups or to ConvertStraightBars, which makes one path per bar position. Both take
 * hooks, hook lengths, mandrel diameter and the origin vertex from BarShapeProcessor.Analyze.
 * BuildPolyline then unfolds the segments flat, maps them onto the bar's local axes, moves the
 * origin vertex to zero and adds the position, and TransformToSection and TranslatePoints centre
 * and shift the points. Constructor fields are only read later, but a bar with a zero mandrel
 * diameter gets the analysed value written back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using Robotics.Geometry;
using butl;

namespace RebarConversion
{
    /// <summary>
    /// Holds the section size, start point, code, steel settings and robotVersion string given to
    /// the constructor; every conversion reads them and no method assigns them again.
    /// </summary>
    internal class SectionRebarConverter
    {
        public const double UnitScale = 1.0;
        /// <summary>
        /// GetSubType value that gives a path the +Y initial direction in ConvertStraightBars; any
        /// other subtype gets -Y.
        /// </summary>
        private const IRCBarSubType UShapeSubType = (IRCBarSubType)4;
        /// <summary>
        /// GetSteelType value that selects the transverse steel name and strength for the grade
        /// label; BuildPolyline also excludes bars of this steel type from the shape-code 21000
        /// origin search.
        /// </summary>
        private const IRCSteelType TransverseSteelType = (IRCSteelType)2;
        /// <summary>
        /// A bar whose GetBarType is in this array is converted by ConvertSpecialBar in
        /// ConvertBars; a bar of any other type goes through ConvertStraightBars.
        /// </summary>
        private static readonly IRCBarType[] SpecialBarTypes = new IRCBarType[]
        {
            (IRCBarType)128, (IRCBarType)512, (IRCBarType)8, (IRCBarType)2048, (IRCBarType)2, (IRCBarType)8192, (IRCBarType)32
        };
        /// <summary>
        /// Added to every converted point by TranslatePoints, after TransformToSection has centred
        /// the points.
        /// </summary>
        private RobotPoint startPoint;
        /// <summary>
        /// Section width; TransformToSection subtracts half of it from each point's Y before that
        /// value becomes the new X, centring the section horizontally.
        /// </summary>
        private double sectionB;
        /// <summary>
        /// Section height, passed to TransformToSection to centre each point's Z, which becomes the
        /// new Y.
        /// </summary>
        private double sectionH;
        /// <summary>
        /// Code handed to each BarShapeProcessor; GetBarCategory tells shape codes apart only when
        /// it is BA.
        /// </summary>
        private eRobotRnfCode code;
        private VectorMath vectorMath;
        private ArrayHelper arrayHelper;
        private RobotReinfSettings settings;
        /// <summary>
        /// Compared by its first six characters in BuildPolyline, so it must be at least six
        /// characters long or Substring throws.
        /// </summary>
        private string robotVersion;
        /// <summary>
        /// Stores the arguments and creates the VectorMath and ArrayHelper instances that every
        /// later call reuses.
        /// </summary>
        public SectionRebarConverter(RobotPoint _StartPnt, double _SectionB, double _SectionH, eRobotRnfCode _Code, RobotReinfSettings _Settings, string _RobotVersion)
        {
            this.startPoint = _StartPnt;
            this.sectionB = _SectionB;
            this.sectionH = _SectionH;
            this.code = _Code;
            this.vectorMath = new VectorMath();
            this.arrayHelper = new ArrayHelper();
            this.settings = _Settings;
            this.robotVersion = _RobotVersion;
        }
        /// <summary>
        /// Builds one BarPath per entry in bar.Positions: hook data come from Analyze, the shape
        /// from BuildPolyline at that position index, then the points are centred on the section
        /// and shifted by the start point. A bar with no segments gets null points from
        /// BuildPolyline, so the Clone in TransformToSection throws and ConvertBars reports the
        /// bar.
        /// </summary>
        public List<BarPath> ConvertStraightBars(RebarBar bar)
        {
            // A fresh processor per call, built with the converter's code.
            BarShapeProcessor processor = new BarShapeProcessor(this.code);
            int count = bar.Positions.Count;
            List<BarPath> paths = new List<BarPath>(count);
            // Index runs from 0 to Count - 1, so an empty Positions list yields an empty result.
            for(int index = 0; index <= bar.Positions.Count - 1; index++)
            {
                BarPath path = default(BarPath);
                double[] startVector = default(double[]);
                double[] endVector = default(double[]);
                double[] segmentStarts = default(double[]);
                int originIndex = 0;
                bool isClosed = false;
                path.StartOffset = 0.0;
                path.Diameter = 1.0 * bar.GetDiameter();
                path.Length = 1.0 * bar.GetLength();
                // This sign choice lasts only until the end of the loop, where Direction is
                // replaced by the bar's reordered local Y axis.
                if(bar.GetSubType() == UShapeSubType)
                {
                    path.Direction = new double[]{0.0, 1.0, 0.0};
                }
                else
                {
                    path.Direction = new double[]{0.0, 1.0 * -1.0, 0.0};
                }

                if(bar.GetSteelType() == TransverseSteelType)
                {
                    // The label is the name, a space, and the strength divided by 1,000,000 with
                    // no decimals; for example, a strength of 500000000 gives "500".
                    path.SteelGrade = settings.TranSteelName + " " + (settings.TranSteelStrength / 1000000.0).ToString("#0");
                }
                else
                {
                    path.SteelGrade = settings.LongSteelName + " " + (settings.LongSteelStrength / 1000000.0).ToString("#0");
                }

                double startHookLength = 0.0;
                double endHookLength = 0.0;
                double mandrelDiameter = 0.0;
                startVector = new double[3];
                endVector = new double[3];
                originIndex = 0;
                isClosed = false;
                // Analyze fills the hook flags, hook lengths, mandrel diameter, end vectors,
                // origin vertex index and closed flag; the values set just above are replaced
                // because these are out parameters.
                processor.Analyze(bar, out path.StartHook, out path.EndHook, out startHookLength, out endHookLength, out mandrelDiameter, out startVector, out endVector, out originIndex, out isClosed);
                // Vectors are rotated from (x, y, z) to (y, z, x), the same axis order
                // TransformToSection gives the points.
                path.StartVector = ReorderAxes(startVector);
                path.EndVector = ReorderAxes(endVector);
                path.StartHookLength = startHookLength*1.0;
                path.EndHookLength = endHookLength * 1.0;
                path.MandrelDiameter = mandrelDiameter * 1.0;
                path.HookMandrelDiameter = path.MandrelDiameter;
                // Provisional count; BuildPolyline overwrites it through its out parameter.
                path.PointCount = bar.Segments.Count - 1;
                // The mandrel diameter is written back onto the bar before BuildPolyline, because
                // BuildPolyline reads bar.GetMandrelDiameter for its bend offsets; later positions
                // of the same bar then find it already set.
                if(bar.GetMandrelDiameter() == 0.0)
                {
                    bar.SetMandrelDiameter(mandrelDiameter);
                }

                // Produces the shape for this position, with its origin vertex placed on the
                // position itself.
                BuildPolyline(bar, index, originIndex, path.StartHook, path.EndHook, isClosed, false, out segmentStarts, out path.Points, out path.PointCount);
                path.Points = this.TransformToSection(path.Points, this.sectionB, this.sectionH);
                path.Points = this.TranslatePoints(path.Points, this.startPoint.ToArray());
                path.VertexCount = path.PointCount;
                // OriginalPoints is a separate array of values, so later edits of Points do not
                // reach it.
                path.OriginalPoints = (double[])path.Points.Clone();
                // The final direction is the bar's local Y axis in the same (y, z, x) order as the
                // vectors.
                path.Direction = this.ReorderAxes(bar.GetLocalYAxis().ToArray());
                paths.Add(path);
            }

            return paths;
        }
        /// <summary>
        /// True for six listed shape codes; ConvertSpecialBar passes this to BuildPolyline, where
        /// it lets a two-segment bar whose bend is within 0.1 of a full turn be drawn as a full
        /// circle.
        /// </summary>
        public bool IsSpecialShapeCode(RebarBar bar)
        {
            ushort shapeCode = bar.GetShapeCode();
            return shapeCode == 800 || shapeCode == 8001 || shapeCode == 8002 || shapeCode == 9930 || shapeCode == 9931 || shapeCode == 9932;
        }
        /// <summary>
        /// Builds a single BarMarkData from the bar's first position (index 0), with the same hook
        /// and grade handling as ConvertStraightBars, plus the closed flag and the special shape
        /// code check. The X of every point is cleared before the section transform, so the shape
        /// lies flat in the section plane; GetSpacingGroups describes the distribution along the
        /// bar separately.
        /// </summary>
        public BarMarkData ConvertSpecialBar(RebarBar bar)
        {
            BarMarkData result = default(BarMarkData);
            BarShapeProcessor processor = new BarShapeProcessor(this.code);
            result.StartOffset = 0.0;
            result.Diameter = 1.0 * bar.GetDiameter();

            if(bar.GetSteelType() == TransverseSteelType)
            {
                result.SteelGrade = settings.TranSteelName + " " + (settings.TranSteelStrength / 1000000.0).ToString("#0");
            }
            else
            {
                result.SteelGrade = settings.LongSteelName + " " + (settings.LongSteelStrength / 1000000.0).ToString("#0");
            }

            double startHookLength = 0.0;
            double endHookLength = 0.0;
            double mandrelDiameter = 0.0;
            double[] startVector = new double[3];
            double[] endVector = new double[3];
            int originIndex = 0;
            bool isClosed = false;
            processor.Analyze(bar, out result.StartHook, out result.EndHook, out startHookLength, out endHookLength, out mandrelDiameter, out startVector, out endVector, out originIndex, out isClosed);
            result.StartVector = this.ReorderAxes(startVector);
            result.EndVector = this.ReorderAxes(endVector);
            result.StartHookLength = startHookLength*1.0;
            result.EndHookLength = endHookLength * 1.0;
            result.MandrelDiameter = mandrelDiameter*1.0;
            result.HookMandrelDiameter = mandrelDiameter*1.0;
            result.IsClosed = isClosed;
            // Written back for the same reason as in ConvertStraightBars: BuildPolyline reads the
            // bar's own mandrel diameter.
            if(bar.GetMandrelDiameter() == 0.0)
            {
                bar.SetMandrelDiameter(mandrelDiameter);
            }
            double[] segmentStarts;
            this.BuildPolyline(bar, 0, originIndex, result.StartHook, result.EndHook, isClosed, this.IsSpecialShapeCode(bar), out segmentStarts, out result.Points, out result.PointCount);

            // Zeroes each point's X and keeps Y and Z; TransformToSection turns X into the third
            // coordinate, so every point ends at the third component of the start point. Point
            // indices passed to arrayHelper start at 1 throughout this class.
            int index = 0;
            while(index < result.PointCount)
            {
                this.arrayHelper.SetPoint(result.Points, index + 1, 0.0, this.arrayHelper.GetY(result.Points, index + 1), this.arrayHelper.GetZ(result.Points, index + 1));
                index++;
            }
            result.Points = this.TransformToSection(result.Points, this.sectionB, this.sectionH);
            result.Points = this.TranslatePoints(result.Points, this.startPoint.ToArray());
            result.VertexCount = result.PointCount;
            result.OriginalPoints = (double[])result.Points.Clone();
            return result;
        }
        /// <summary>
        /// Only under the BA code does the shape code matter: 400, 420, 422 and 429 give Stirrup,
        /// and 624 gives Special. Every other case, including a null bar or any other code, gives
        /// Standard.
        /// </summary>
        public BarCategory GetBarCategory(RebarBar bar)
        {
            BarCategory result = BarCategory.Standard;
            if(bar != null)
            {
                eRobotRnfCode rnfCode = this.code;
                if(rnfCode == eRobotRnfCode.BA)
                {
                    ushort shapeCode = bar.GetShapeCode();
                    if(shapeCode == 400 || shapeCode == 420 || shapeCode == 422 || shapeCode == 429)
                    {
                        result = BarCategory.Stirrup;
                        return result;
                    }
                    if(shapeCode == 500 || shapeCode == 520 || shapeCode == 521 || shapeCode == 522)
                    {
                        result = BarCategory.Standard;
                        return result;
                    }
                    if(shapeCode == 624)
                    {
                        result = BarCategory.Special;
                        return result;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Groups the X coordinates of the sorted distribution points into runs of equal spacing,
        /// treating gaps within 0.001 as equal. normal is always (0, 0, 1), and zero or one point
        /// gives an empty list. Example: X values 0, 100, 200, 350 give {Start 0, Spacing 100,
        /// Length 200, Count 2}, then {Start 200, Spacing 150, Length 150, Count 2}, because only
        /// the last group gets the extra Count increment after the loop.
        /// </summary>
        public List<SpacingGroup> GetSpacingGroups(RebarBar bar, out double[] normal)
        {
            List<SpacingGroup> list = new List<SpacingGroup>();
            double[] direction = new double[3];
            direction[2] = 1.0;
            normal = direction;
            if(bar.GetDistributionPoints().Count > 1)
            {
                // Gaps below are measured between neighbouring entries as they stand after this
                // sort.
                bar.SortDistributionPoints();
                SpacingGroup item = default(SpacingGroup);
                item.Start = 1.0 * bar.GetDistributionPoints()[0].GetX();
                item.Spacing = 1.0 * bar.GetDistributionPoints()[1].GetX() - item.Start;
                item.Length = item.Spacing;
                item.Count = 1;
                for(int i = 2; i <= bar.GetDistributionPoints().Count - 1; i++)
                {
                    double spacing = 1.0 * (bar.GetDistributionPoints()[i].GetX() - bar.GetDistributionPoints()[i - 1].GetX());
                    // A gap within 0.001 of the current spacing extends the run; any other gap
                    // closes the run and starts a new one at the previous point, so that point
                    // belongs to both runs.
                    if(Math.Abs(spacing - item.Spacing) < 0.001)
                    {
                        item.Length += item.Spacing;
                        item.Count++;
                    }
                    else
                    {
                        list.Add(item);
                        item = default(SpacingGroup);
                        item.Start = 1.0 * bar.GetDistributionPoints()[i - 1].GetX();
                        item.Spacing = spacing;
                        item.Length = item.Spacing;
                        item.Count = 1;
                    }
                }
                item.Count++;
                list.Add(item);
            }
            return list;
        }
        /// <summary>
        /// Converts each bar in order. Straight paths are appended to paths, and each special bar
        /// goes to specialBars with a matching entry in spacingGroups, so the two special lists
        /// stay index-aligned. An exception for a bar shows a message with its zero-based index and
        /// shape code and moves on to the next bar, leaving no output for the failed one.
        /// </summary>
        public void ConvertBars(ref List<RebarBar> bars, out List<BarPath> paths, out List<BarMarkData> specialBars, out List<List<SpacingGroup>> spacingGroups)
        {
            paths = new List<BarPath>();
            specialBars = new List<BarMarkData>();
            spacingGroups = new List<List<SpacingGroup>>();
            int num = 0;
            foreach (RebarBar current in bars)
            {
                try
                {
                    if(Array.IndexOf(SpecialBarTypes, current.GetBarType()) >= 0)
                    {
                        BarMarkData item = this.ConvertSpecialBar(current);
                        double[] array = new double[3];
                        List<SpacingGroup> item2 = this.GetSpacingGroups(current, out array);
                        // Both adds come only after both calls succeed, so a failure in either one
                        // leaves the two special lists the same length.
                        specialBars.Add(item);
                        spacingGroups.Add(item2);
                    }
                    else
                    {
                        List<BarPath> collection = this.ConvertStraightBars(current);
                        paths.AddRange(collection);
                    }
                }
                catch(Exception)
                {
                    MessageBox.Show("Bar convertion problem: bar index = " + num.ToString() + " ShapeCode = " + current.GetShapeCode().ToString());
                }
                num++;
            }

        }
        /// <summary>
        /// Moves points from the bar frame into the section frame: new X is old Y minus half of
        /// sectionB, new Y is old Z minus half of height, and new Z is old X. With sectionB 400 and
        /// height 600, (10, 200, 300) becomes (0, 0, 10). The count (length + 1) / 3 uses integer
        /// division, so a length of 3n gives n points. Reads come from the input and writes go to a
        /// copy, so no coordinate is overwritten before it is read.
        /// </summary>
        private double[] TransformToSection(double[] points, double width, double height)
        {
            double[] array = (double[])points.Clone();
            int count = (points.GetLength(0) + 1) / 3;

            int i = 0;
            while(i < count)
            {
                array[i * 3] = 1.0 * (points[i * 3 + 1] - 0.5 * this.sectionB);
                array[i * 3 + 1] = 1.0 * (points[i * 3 + 2] - 0.5 * height);
                array[i * 3 + 2] = 1.0 * points[i * 3];
                i++;
            }
            return array;
        }
        /// <summary>
        /// Cyclic shift from (x, y, z) to (y, z, x); only the first three entries are read.
        /// </summary>
        private double[] ReorderAxes(double[] vector)
        {
            double[] result = new double[]{vector[1], vector[2], vector[0]};
            return result;
        }
        /// <summary>
        /// Returns a new array with offset added to every point and leaves the input unchanged; an
        /// empty input gives an empty array.
        /// </summary>
        private double[] TranslatePoints(double[] points, double[] offset)
        {
            int count = (points.GetLength(0) + 1) / 3;
            double[] array = new double[count * 3];
            if(count > 0)
            {
                for(int index = 1; index <= count; index++)
                {
                    double[] point = new double[3];
                    this.arrayHelper.CopyPoint(point, 1, points, index);
                    point = this.vectorMath.Add(point, offset);
                    this.arrayHelper.SetPoint(array, index, point[0], point[1], point[2]);
                }
            }
            return array;
        }
        /// <summary>
        /// Unfolds the bar's segments into a polyline and places it for one position. Segments are
        /// first laid out in a flat frame, starting at the origin along +X and turning by each
        /// segment's angle, with bends of their own diameter between them. Plain corners become
        /// line intersections, while near-180°, near-135° and full-turn bends get offset points or
        /// a 32-point arc. The points are then mapped onto the bar's local axes, shifted so the
        /// origin vertex is at zero, and moved by bar.Positions[positionIndex]. With no segments it
        /// returns false and the outputs stay null or zero.
        /// </summary>
        private bool BuildPolyline(RebarBar bar, int positionIndex, int originIndex, int startHook, int endHook, bool isClosed, bool isSpecialShape, out double[] segmentStarts, out double[] points, out int pointCount)
        {
            segmentStarts = null;
            pointCount = 0;
            points = null;
            if(bar.Segments.Count > 0)
            {
                segmentStarts = new double[bar.Segments.Count * 3];
                double[] segmentEnds = new double[bar.Segments.Count * 3];

                double[] direction = new double[]{1.0, 0.0, 0.0};
                double[] current = new double[3];

                int num = 0;
                foreach(BarSegment segment in bar.Segments)
                {
                    // Between segments the current point moves half the bend diameter
                    // perpendicular to the old direction, then back by that vector rotated through
                    // the bend angle, so the next segment starts where the bend ends rather than
                    // at the sharp corner; the side flips with the sign of the angle.
                    if(num > 0)
                    {
                        double[] bendOffset = this.vectorMath.Perpendicular(direction);
                        bendOffset = this.vectorMath.Normalize(bendOffset);
                        if(segment.GetAngle() > 0.0)
                        {
                            bendOffset = this.vectorMath.Scale(bendOffset, -0.5 * segment.GetBendDiameter());
                        }
                        else
                        {
                            bendOffset = this.vectorMath.Scale(bendOffset, 0.5 * segment.GetBendDiameter());
                        }
                        current = this.vectorMath.Add(current, bendOffset);
                        bendOffset = this.vectorMath.Scale(bendOffset, -1.0);
                        bendOffset = this.vectorMath.Rotate(bendOffset, segment.GetAngle());
                        current = this.vectorMath.Add(current, bendOffset);
                    }

                    // direction is never reset, so each rotation adds to the earlier ones and a
                    // segment's heading is the sum of all angles up to and including its own.
                    direction = this.vectorMath.Rotate(direction, segment.GetAngle());
                    this.arrayHelper.CopyPoint(segmentStarts, num + 1, current, 1);
                    direction = this.vectorMath.Normalize(direction);
                    direction = this.vectorMath.Scale(direction, segment.GetLength());
                    current = this.vectorMath.Add(current, direction);
                    this.arrayHelper.CopyPoint(segmentEnds, num + 1, current, 1);
                    num++;
                }

                // One vertex per segment end; a start hook drops the first vertex and moves
                // originIndex back by one, and an end hook drops the last vertex, because the hook
                // segment's end points are not written below.
                pointCount = bar.Segments.Count + 1;
                double[] work = new double[3];

                if(startHook != 0)
                {
                    pointCount--;
                    originIndex--;
                }

                if(endHook != 0)
                {
                    pointCount--;
                }

                // Room for 32 extra points (96 doubles) plus two per vertex, to hold arc points
                // and extra bend points; the buffer is trimmed to pointCount points later.
                points = new double[96 + pointCount * 2 * 3];

                double[] first = new double[3];
                double[] second = new double[3];
                double[] previousDirection = new double[3];
                double[] nextDirection = new double[3];
                double[] previousLine = new double[3];
                double[] nextLine = new double[3];
                bool hasOrigin = false;
                double[] origin = new double[3];
                double[] offset;
                int pointIndex = 1;

                for(int segmentIndex = 0; segmentIndex < bar.Segments.Count; segmentIndex++)
                {
                    // With a start hook, the first segment adds nothing.
                    if(segmentIndex != 0 || startHook == 0)
                    {
                        if(segmentIndex == 0 && startHook == 0)
                        {
                            this.arrayHelper.CopyPoint(points, pointIndex, segmentStarts, 1);
                            pointIndex++;
                        }

                        // previousLine runs through the end of the previous segment and nextLine
                        // through the start of this one; because the indices are 1-based, index
                        // segmentIndex refers to the previous segment. angle is the size of the
                        // bend leading into this segment.
                        if(segmentIndex > 0)
                        {
                            this.arrayHelper.CopyPoint(first, 1, segmentStarts, segmentIndex);
                            this.arrayHelper.CopyPoint(second, 1, segmentEnds, segmentIndex);
                            previousDirection = this.vectorMath.Subtract(first, second);
                            previousLine = this.vectorMath.MakeLine(second, previousDirection);
                            this.arrayHelper.CopyPoint(first, 1, segmentEnds, segmentIndex + 1);
                            this.arrayHelper.CopyPoint(second, 1, segmentStarts, segmentIndex + 1);
                            nextDirection = this.vectorMath.Subtract(first, second);
                            nextLine = this.vectorMath.MakeLine(second, nextDirection);
                            double angle = Math.Abs(bar.Segments[segmentIndex].GetAngle());
                            // For special shape codes with exactly two segments, a bend within 0.1
                            // of 2π is raised by 0.1, so it always passes the full-turn test
                            // below.
                            if(isSpecialShape && bar.Segments.Count == 2 && Math.Abs(bar.Segments[segmentIndex].GetAngle() - 6.283185307179586) < 0.1)
                            {
                                angle += 0.1;
                            }

                            // Full turn or more (the threshold is 0.0001 below 2π): writes 32
                            // points on a circle of half the bend diameter, centred that far from
                            // the previous segment's start at a quarter turn past the summed
                            // earlier angles, then stops walking segments. pointCount grows by 30,
                            // so two segments without hooks give 3 + 30 = 33 points: the start
                            // point and 32 arc points.
                            if(angle >= 6.2830853071795865)
                            {
                                double totalAngle = 0.0;
                                for(int j = 0; j < segmentIndex; j++)
                                {
                                    totalAngle += bar.Segments[j].GetAngle();
                                }

                                double step = angle / 32.0;
                                double startAngle = totalAngle + 1.5707963267948966;
                                double radius = 0.5 * bar.Segments[segmentIndex].GetBendDiameter();
                                this.arrayHelper.CopyPoint(first, 1, segmentStarts, segmentIndex);
                                this.arrayHelper.CopyPoint(second, 1, first, 1);
                                second[0] += radius * Math.Cos(startAngle);
                                second[1] += radius * Math.Sin(startAngle);
                                double[] radial = this.vectorMath.Subtract(second, first);
                                double correction = 0.0;
                                double[] firstPoint = new double[3];
                                double[] toFirstPoint = new double[3];

                                // When a start point was already written, the radius vector is
                                // measured from that first point instead; the total sweep grows by
                                // twice atan(distance / radius), and the start angle by that
                                // amount once.
                                if (pointIndex > 1)
                                {
                                    this.arrayHelper.CopyPoint(firstPoint, 1, points, 1);
                                    toFirstPoint = this.vectorMath.Subtract(first, firstPoint);
                                    double distance = this.vectorMath.Length(toFirstPoint);
                                    correction = Math.Atan(distance / radius);
                                    radial = this.vectorMath.Subtract(second, firstPoint);
                                    step = (angle + 2.0 * correction) / 32.0;
                                    startAngle += correction;
                                    this.arrayHelper.CopyPoint(first, 1, segmentStarts, segmentIndex);
                                    this.arrayHelper.CopyPoint(second, 1, first, 1);
                                    second[0] += radius * Math.Cos(startAngle);
                                    second[1] += radius * Math.Sin(startAngle);
                                    radial = this.vectorMath.Subtract(second, firstPoint);
                                }

                                int k = 0;
                                while(k < 32)
                                {
                                    radial = this.vectorMath.Rotate(radial, step);
                                    double[] arcPoint = this.vectorMath.Add(second, radial);
                                    this.arrayHelper.CopyPoint(points, pointIndex, arcPoint, 1);
                                    pointIndex++;
                                    k++;
                                }

                                pointCount += 30;
                                // Leaving the loop here also skips the end point that the last
                                // segment would otherwise add.
                                break;
                            }

                            // Bends from about 180° up to a full turn. Away from a hook, two
                            // points are written with Z set to zero: one half the mandrel diameter
                            // back along the previous segment, one the same distance forward along
                            // the next. pointCount grows by one for the extra point, and
                            // originIndex shifts if it lies at or after it.
                            if(angle >= 3.141492653589793 && angle < 6.283185307179586)
                            {
                                if((segmentIndex > 1 && startHook > 0 || startHook == 0) && (segmentIndex < bar.Segments.Count - 1 && endHook > 0 || endHook == 0))
                                {
                                    offset = this.vectorMath.Normalize(previousDirection);
                                    offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter());
                                    this.arrayHelper.CopyPoint(work, 1, segmentEnds, segmentIndex);
                                    work = this.vectorMath.Add(work, offset);
                                    this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                    if(originIndex >= pointIndex - 1)
                                    {
                                        originIndex++;
                                    }
                                    pointCount++;
                                    pointIndex++;
                                    offset = this.vectorMath.Normalize(nextDirection);
                                    offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter());
                                    this.arrayHelper.CopyPoint(work, 1, segmentStarts, segmentIndex + 1);
                                    work = this.vectorMath.Add(work, offset);
                                    this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                }
                                else if(segmentIndex <= bar.Segments.Count / 2)
                                {
                                    offset = this.vectorMath.Normalize(nextDirection);
                                    offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter() + bar.GetDiameter());
                                    this.arrayHelper.CopyPoint(work, 1, segmentStarts, segmentIndex + 1);
                                    work = this.vectorMath.Add(work, offset);
                                    this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                }
                                else
                                {
                                    offset = this.vectorMath.Normalize(previousDirection);
                                    offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter() + bar.GetDiameter());
                                    this.arrayHelper.CopyPoint(work, 1, segmentEnds, segmentIndex);
                                    work = this.vectorMath.Add(work, offset);
                                    this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                }
                            }
                            else if(angle >= 2.324778563656447 && angle <= 2.3876104167282426 && !isClosed && (segmentIndex != 1 || startHook != 0) && (segmentIndex != bar.Segments.Count - 1 || endHook != 0))
                            {
                                if(segmentIndex <= bar.Segments.Count / 2)
                                {
                                    offset = this.vectorMath.Normalize(nextDirection);
                                    offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter() + bar.GetDiameter());
                                    this.arrayHelper.CopyPoint(work, 1, segmentStarts, segmentIndex + 1);
                                    work = this.vectorMath.Add(work, offset);
                                    this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                }
                                else
                                {
                                    offset = this.vectorMath.Normalize(previousDirection);
                                    offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter() + bar.GetDiameter());
                                    this.arrayHelper.CopyPoint(work, 1, segmentEnds, segmentIndex);
                                    work = this.vectorMath.Add(work, offset);
                                    this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                }
                            }
                            else
                            {
                                // Any other bend becomes the intersection of the two segment
                                // lines, the sharp corner where the straight legs meet.
                                work = this.vectorMath.Intersect(previousLine, nextLine);
                                this.arrayHelper.SetPoint(points, pointIndex, work[0], work[1], 0.0);
                                work = new double[3];
                                // A first bend of roughly 135° on an open bar without a start
                                // hook, with originIndex 0 or 1, also records a separate origin
                                // point half the mandrel diameter plus half a bar diameter from
                                // the bend; that point later replaces the origin vertex as the
                                // shift reference.
                                if(angle >= 2.324778563656447 && angle <= 2.3876104167282426 && !isClosed && segmentIndex == 1 && startHook == 0 && (originIndex == 0 || originIndex == 1))
                                {
                                    hasOrigin = true;
                                    if(segmentIndex <= bar.Segments.Count / 2)
                                    {
                                        offset = this.vectorMath.Normalize(nextDirection);
                                        offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter() + 0.5 * bar.GetDiameter());
                                        this.arrayHelper.CopyPoint(work, 1, segmentStarts, segmentIndex + 1);
                                        work = this.vectorMath.Add(work, offset);
                                        this.arrayHelper.SetPoint(origin, 1, work[0], work[1], 0.0);
                                    }
                                    else
                                    {
                                        offset = this.vectorMath.Normalize(previousDirection);
                                        offset = this.vectorMath.Scale(offset, 0.5 * bar.GetMandrelDiameter() + 0.5 * bar.GetDiameter());
                                        this.arrayHelper.CopyPoint(work, 1, segmentEnds, segmentIndex);
                                        work = this.vectorMath.Add(work, offset);
                                        this.arrayHelper.SetPoint(origin, 1, work[0], work[1], 0.0);
                                    }
                                }
                            }

                            pointIndex++;
                        }
                        // Without an end hook, the last segment's end finishes the polyline; with
                        // one, that end is left out.
                        if(segmentIndex == bar.Segments.Count - 1 && endHook == 0)
                        {
                            this.arrayHelper.CopyPoint(points, pointIndex, segmentEnds, segmentIndex + 1);
                            pointIndex++;
                        }
                    }
                }

                // Keeps only the first pointCount points and drops the unused buffer space.
                double[] trimmed = new double[pointCount * 3];
                int num14 = 0;
                while(num14 < pointCount)
                {
                    this.arrayHelper.CopyPoint(trimmed, num14 + 1, points, num14 + 1);
                    num14++;
                }
                points = trimmed;

                // For a closed bar, the first and last points are both replaced by the
                // intersection of the line through points 1 and 2 with the line through points 4
                // and 5, so the loop starts and ends at one corner. This reads point 5, so at
                // least five points are assumed.
                if(isClosed)
                {
                    this.arrayHelper.CopyPoint(first, 1, points, 1);
                    this.arrayHelper.CopyPoint(second, 1, points, 2);
                    previousDirection = this.vectorMath.Subtract(first, second);
                    previousLine = this.vectorMath.MakeLine(first, previousDirection);
                    this.arrayHelper.CopyPoint(first, 1, points, 4);
                    this.arrayHelper.CopyPoint(second, 1, points, 5);
                    nextDirection = this.vectorMath.Subtract(first, second);
                    nextLine = this.vectorMath.MakeLine(first, nextDirection);
                    work = new double[3];
                    work = this.vectorMath.Intersect(previousLine, nextLine);
                    this.arrayHelper.SetPoint(points, 1, work[0], work[1], 0.0);
                    this.arrayHelper.SetPoint(points, pointCount, work[0], work[1], 0.0);
                }
                // Maps each flat point (x, y) to x times the unit local X axis plus y times the
                // unit local Y axis; the flat Z is dropped.
                double[] xAxis = new double[3];

                xAxis[0] = bar.GetLocalXAxis().GetX();
                xAxis[1] = bar.GetLocalXAxis().GetY();
                xAxis[2] = bar.GetLocalXAxis().GetZ();
                xAxis = this.vectorMath.Normalize(xAxis);

                double[] yAxis = new double[3];

                yAxis[0] = bar.GetLocalYAxis().GetX();
                yAxis[1] = bar.GetLocalYAxis().GetY();
                yAxis[2] = bar.GetLocalYAxis().GetZ();
                yAxis = this.vectorMath.Normalize(yAxis);

                double[] xPart = new double[3];
                double[] yPart = new double[3];

                for(int i2 = 0; i2 < pointCount; i2++)
                {
                    this.arrayHelper.CopyPoint(first, 1, points, i2 + 1);
                    xPart = this.vectorMath.Scale(xAxis, first[0]);
                    yPart = this.vectorMath.Scale(yAxis, first[1]);
                    second = this.vectorMath.Add(xPart, yPart);
                    this.arrayHelper.CopyPoint(points, i2 + 1, second, 1);
                }

                if(hasOrigin)
                {
                    this.arrayHelper.CopyPoint(first, 1, origin, 1);
                    xPart = this.vectorMath.Scale(xAxis, first[0]);
                    yPart = this.vectorMath.Scale(yAxis, first[1]);
                    second = this.vectorMath.Add(xPart, yPart);
                    this.arrayHelper.CopyPoint(origin, 1, second, 1);
                }

                // Runs only when robotVersion begins with "20.1.3", the bar is not transverse, its
                // shape code is 21000, and either its local X axis has X below -0.5 or its local Y
                // axis has Z below -0.5. The origin index then becomes the point with the lowest
                // Z, ties within 0.001 broken by the lowest X, taking the first in point order. If
                // no point lies below the 999999.0 starting minimum, nothing is found and
                // originIndex stays.
                if(this.robotVersion.Substring(0, 6) == "20.1.3" && bar.GetSteelType() != TransverseSteelType && bar.GetShapeCode() == 21000)
                {
                    if(bar.GetLocalXAxis().GetX() < -0.5 || bar.GetLocalYAxis().GetZ() < -0.5)
                    {
                        double minZ = 999999.0;
                        for(int i2 = 0; i2 < pointCount; i2++)
                        {
                            double z = this.arrayHelper.GetZ(points, i2 + 1);
                            if(z < minZ)
                            {
                                minZ = z;
                            }
                        }

                        List<int> list = new List<int>();
                        for(int i2 = 0; i2 < pointCount; i2++)
                        {
                            double z = this.arrayHelper.GetZ(points, i2 + 1);
                            if(Math.Abs(z - minZ) < 0.001)
                            {
                                list.Add(i2);
                            }
                        }

                        double minX = 999999.0;

                        foreach(int index in list)
                        {
                            double x = this.arrayHelper.GetX(points, index + 1);
                            if(x < minX)
                            {
                                minX = x;
                            }
                        }

                        int found = -1;

                        foreach(int index in list)
                        {
                            double x = this.arrayHelper.GetX(points, index + 1);
                            if(Math.Abs(x - minX) < 0.001)
                            {
                                found = index;
                                break;
                            }
                        }

                        if(found > -1)
                        {
                            originIndex = found;
                        }
                    }

                }

                // originIndex is zero-based while the arrayHelper index is 1-based, hence the +1.
                // The shift is minus that vertex, or minus the recorded origin when one exists, so
                // after the loop that point sits at (0, 0, 0).
                double[] shift = new double[3];
                this.arrayHelper.CopyPoint(shift, 1, points, originIndex + 1);

                if(hasOrigin)
                {
                    this.arrayHelper.CopyPoint(shift, 1, origin, 1);
                }

                shift[0] = -shift[0];
                shift[1] = -shift[1];
                shift[2] = -shift[2];
                double[] point = new double[3];

                for(int i2 = 0; i2 < pointCount; i2++)
                {
                    point = this.arrayHelper.GetPoint(points, i2 + 1);
                    point[0] += shift[0];
                    point[1] += shift[1];
                    point[2] += shift[2];
                    this.arrayHelper.CopyPoint(points, i2 + 1, point, 1);
                }
                // The position for positionIndex is added last, so every position of a bar
                // receives the same shape moved by its own position.
                double[] position = new double[3];
                position[0] = bar.Positions[positionIndex].GetX();
                position[1] = bar.Positions[positionIndex].GetY();
                position[2] = bar.Positions[positionIndex].GetZ();

                for(int i2 = 0; i2 < pointCount; i2++)
                {
                    this.arrayHelper.CopyPoint(first, 1, points, i2 + 1);
                    point = this.vectorMath.Add(first, position);
                    this.arrayHelper.CopyPoint(points, i2 + 1, point, 1);
                }
                return true;
            }
            return false;
        }
    }
}
