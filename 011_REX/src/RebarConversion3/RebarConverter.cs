/*
 * Converts rebar shape builders into two kinds of output record. Straight-style bars become
 * trajectory entries (BarShapes.TrajectoryState). Shaped bars (L, U, UT, UB, ST, SB, Menu1) become
 * layout records (RebarLayouts.RebarLayoutData) with spacing groups. Every point and vector passes
 * through TransformPoints/TransformVector, which use the inverse of the TransformDbl from the
 * second constructor, or a fixed axis permutation centred on a sectionB × sectionH section when no
 * transform is set. The two ConvertBars methods loop over the bars, route each one by bar type,
 * and fill index-aligned output lists; a bar whose conversion throws is reported in a message box
 * and skipped. Spacing groups merge runs of equal spacing between successive positions into one
 * record holding a start, a step, an accumulated span and a count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using butl;
using App.Levels;
using REX.Common;
using Autodesk.Revit.DB;
using REX.Common.Revit.Geometry;
using REX.Common.Robot.Reinforcement;
using REX.Common.Robot;
namespace RebarConversion3
{
    internal class RebarConverter
    {
        /// <summary>
        /// Multiplies diameter and shape length on output; at 1.0 the values pass through
        /// unchanged.
        /// </summary>
        public const double UnitFactor = 1.0;


        LinkModels.RobotPoint startPoint;
        /// <summary>
        /// Section width and height are read only by TransformPoints when transform is null, where
        /// half of each is subtracted to centre points on the section.
        /// </summary>
        double sectionB;
        double sectionH;
        eRobotRnfShapeCode shapeCode;
        VectorGeometry.VectorMath vectorGeometry;
        VectorArrays.VectorArrayMath arrayMath;
        RobotReinfSettings settings;
        /// <summary>
        /// Null when the first constructor is used, which selects the axis-permutation branch in
        /// TransformPoints and TransformVector.
        /// </summary>
        TransformDbl transform;

        /// <summary>
        /// Leaves transform null, so all coordinates go through the section-centred permutation and
        /// need sectionB and sectionH.
        /// </summary>
        public RebarConverter(LinkModels.RobotPoint _StartPnt,
        double _SectionB, double _SectionH, eRobotRnfShapeCode _Code, RobotReinfSettings _Settings)
        {

            this.startPoint = _StartPnt;
            this.sectionB = _SectionB;
            this.sectionH = _SectionH;
            this.shapeCode = _Code;
            this.vectorGeometry = new VectorGeometry.VectorMath();
            this.arrayMath = new VectorArrays.VectorArrayMath();
            this.settings = _Settings;
        }

        /// <summary>
        /// Sets transform, so coordinates are mapped by its inverse; sectionB and sectionH keep
        /// their default zero and are not read on that path.
        /// </summary>
        public RebarConverter(eRobotRnfShapeCode _Code, RobotReinfSettings _Settings, TransformDbl _Tran)
        {
            this.transform = _Tran;
            this.shapeCode = _Code;
            this.vectorGeometry = new VectorGeometry.VectorMath();
            this.arrayMath = new VectorArrays.VectorArrayMath();
            this.settings = _Settings;
        }

        /// <summary>
        /// Builds one entry per element of bar.Positions. Only Iterations, Origin, PointCount and
        /// Direction depend on the loop index; all other fields repeat the bar-wide values.
        /// Intersection and Target both come from the bar's X direction.
        /// </summary>
        public List<BarShapes.TrajectoryState> BuildRebarEntries(RebarModels.RebarShapeBuilder bar)
        {
            int count = bar.Positions.Count;
            List<BarShapes.TrajectoryState> entries = new List<BarShapes.TrajectoryState>(count);
            for (int index = 0; index < bar.Positions.Count; index++)
            {
                BarShapes.TrajectoryState entry = new BarShapes.TrajectoryState();
                entry.Threshold = 0.0;
                entry.Magnitude = bar.GetDiameter() * UnitFactor;
                entry.Bias = bar.GetShapeLength() * UnitFactor;
                double[] directionX = bar.GetDirectionX().ToArray();
                entry.Intersection = this.TransformVector(directionX);
                // Transverse steel takes the settings' transverse name; every other steel type
                // takes the longitudinal name.
                if (bar.GetSteelType() == IRCSteelType.Transverse) entry.Label = this.settings.TranSteelName;
                else entry.Label = this.settings.LongSteelName;
                // Normal and Tangent hold the start- and end-hook directions mapped into the
                // output frame.
                entry.Normal = this.TransformVector(bar.StartHook.GetDirection().ToArray());
                entry.Tangent = this.TransformVector(bar.EndHook.GetDirection().ToArray());
                double[] direction = bar.GetDirectionX().ToArray();
                entry.Target = this.TransformVector(direction);
                // Hook types are stored as ints; ConvertBarsWithSpacing negates these ints to mark
                // a reversed bar.
                entry.Revision = (int)bar.StartHook.GetHookType();
                entry.Tolerance = bar.StartHook.GetLength();
                entry.EndHookType = (int)bar.EndHook.GetHookType();
                entry.Axis = bar.EndHook.GetLength();
                entry.Offset = bar.GetSecondaryValue();
                entry.Scale = entry.Offset;
                // Iterations is the node count of this position's path. Origin holds that
                // position's points as flat xyz triplets after mapping. Direction is a separate
                // copy of the same values, so changing one array does not change the other.
                entry.Iterations = bar.GetBarPath(index).Count;
                entry.Origin = this.TransformPoints(bar.GetBarPoints(index));
                entry.PointCount = entry.Iterations;
                entry.Direction = (double[])entry.Origin.Clone();
                entries.Add(entry);
            }
            return entries;
        }

        /// <summary>
        /// Same as BuildRebarEntries, except Intersection comes from the bar's Z direction instead
        /// of X. ConvertBarsSimple uses this variant for straight-style bars.
        /// </summary>
        public List<BarShapes.TrajectoryState> BuildRebarEntriesAlt(RebarModels.RebarShapeBuilder bar)
        {
            int count = bar.Positions.Count;
            List<BarShapes.TrajectoryState> entries = new List<BarShapes.TrajectoryState>(count);
            for (int index = 0; index < bar.Positions.Count; index++)
            {
                BarShapes.TrajectoryState entry = new BarShapes.TrajectoryState();
                entry.Threshold = 0.0;
                entry.Magnitude = bar.GetDiameter() * UnitFactor;
                entry.Bias = bar.GetShapeLength() * UnitFactor;
                double[] directionZ = bar.GetDirectionZ().ToArray();
                entry.Intersection = this.TransformVector(directionZ);
                if (bar.GetSteelType() == IRCSteelType.Transverse) entry.Label = this.settings.TranSteelName;
                else entry.Label = this.settings.LongSteelName;
                entry.Normal = this.TransformVector(bar.StartHook.GetDirection().ToArray());
                entry.Tangent = this.TransformVector(bar.EndHook.GetDirection().ToArray());
                double[] direction = bar.GetDirectionX().ToArray();
                entry.Target = this.TransformVector(direction);
                entry.Revision = (int)bar.StartHook.GetHookType();
                entry.Tolerance = bar.StartHook.GetLength();
                entry.EndHookType = (int)bar.EndHook.GetHookType();
                entry.Axis = bar.EndHook.GetLength();
                entry.Offset = bar.GetSecondaryValue();
                entry.Scale = entry.Offset;
                entry.Iterations = bar.GetBarPath(index).Count;
                entry.Origin = this.TransformPoints(bar.GetBarPoints(index));
                entry.PointCount = entry.Iterations;
                entry.Direction = (double[])entry.Origin.Clone();
                entries.Add(entry);
            }
            return entries;
        }

        /// <summary>
        /// Builds a single entry from position 0 only. Intersection is first chosen by sub-type
        /// (Left gives +Y, anything else gives −Y), but the last step assigns the transformed X
        /// direction, and that final value is what the entry carries.
        /// </summary>
        public BarShapes.TrajectoryState BuildSingleRebarEntry(RebarModels.RebarShapeBuilder bar)
        {
            int count = bar.Positions.Count;
            BarShapes.TrajectoryState entry = new BarShapes.TrajectoryState();
            entry.Threshold = 0.0;
            entry.Magnitude = bar.GetDiameter() * UnitFactor;
            entry.Bias = bar.GetShapeLength() * UnitFactor;
            if (bar.GetBarSubType() == IRCBarSubType.Left) entry.Intersection = new double[3] { 0, 1, 0 };
            else entry.Intersection = new double[3] { 0, -1, 0 };
            if (bar.GetSteelType() == IRCSteelType.Transverse) entry.Label = this.settings.TranSteelName;
            else entry.Label = this.settings.LongSteelName;
            entry.Normal = TransformVector(bar.StartHook.GetDirection().ToArray());
            entry.Tangent = TransformVector(bar.EndHook.GetDirection().ToArray());
            double[] direction = bar.GetDirectionX().ToArray();
            entry.Target = this.TransformVector(direction);
            entry.Revision = (int)bar.StartHook.GetHookType();
            entry.Tolerance = bar.StartHook.GetLength();
            entry.EndHookType = (int)bar.EndHook.GetHookType();
            entry.Axis = bar.EndHook.GetLength();
            entry.Offset = bar.GetSecondaryValue();
            entry.Scale = entry.Offset;
            entry.Iterations = bar.GetBarPath(0).Count;
            entry.Origin = this.TransformPoints(bar.GetBarPoints(0));
            entry.PointCount = entry.Iterations;
            entry.Direction = (double[])entry.Origin.Clone();
            entry.Intersection = TransformVector(bar.GetDirectionX().ToArray());
            return entry;
        }

        /// <summary>
        /// Casting to RebarEntries.RebarGroup reads the numeric shape code. Only codes 8000, 8001,
        /// 8002, 9930, 9931 and 9932 break out of the switch to return true; every other code hits
        /// default and returns false.
        /// </summary>
        public bool IsStirrupShape(RebarModels.RebarShapeBuilder bar)
        {
            RebarModels.RebarShapeBuilder shape = bar;
            switch (((RebarEntries.RebarGroup)shape).GetShapeCode())
            {
                case 8000: break;
                case 8001: break;
                case 8002: break;
                case 9930: break;
                case 9931: break;
                case 9932: break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Builds one layout from position 0's path. With flatten set, the X of every point is
        /// zeroed before mapping, keeping only Y and Z. With no transform, X becomes the output Z,
        /// so a flattened bar lies in the output plane z = 0.
        /// </summary>
        public RebarLayouts.RebarLayoutData BuildShapeData(RebarModels.RebarShapeBuilder bar, bool flatten)
        {
            RebarLayouts.RebarLayoutData layout = new RebarLayouts.RebarLayoutData();
            Rebar.Shapes.ReinforcementShapeResolver shapeResolver = new Rebar.Shapes.ReinforcementShapeResolver(this.shapeCode);
            int count = bar.Positions.Count;
            layout.Depth = 0.0;
            layout.Ratio = bar.GetDiameter() * UnitFactor;
            if (bar.GetSteelType() == IRCSteelType.Transverse) layout.Label = this.settings.TranSteelName;
            else layout.Label = this.settings.LongSteelName;
            // Spacings and Lengths receive the start- and end-hook directions, and Direction
            // receives the bar's X direction, all mapped into the output frame.
            layout.Spacings = this.TransformVector(bar.StartHook.GetDirection().ToArray());
            layout.Lengths = this.TransformVector(bar.EndHook.GetDirection().ToArray());
            double[] directionX = bar.GetDirectionX().ToArray();
            layout.Direction = this.TransformVector(directionX);
            layout.Sections = (int)bar.StartHook.GetHookType();
            layout.Width = bar.StartHook.GetLength();
            layout.Rows = (int)bar.EndHook.GetHookType();
            layout.Height = bar.EndHook.GetLength();
            layout.Spacing = bar.GetSecondaryValue();
            layout.Cover = layout.Spacing;
            // The path counts as closed when its first and last nodes compare equal with ==. A
            // closed path repeats its start node, so Count drops it: a 5-node closed path gives
            // Count 4, while a 5-node open path gives 5.
            if ((bar.GetBarPath(0)[0] == bar.GetBarPath(0)[bar.GetBarPath(0).Count - 1])) layout.IsClosed = true;
            else layout.IsClosed = false;
            if (layout.IsClosed) layout.Count = bar.GetBarPath(0).Count - 1;
            else layout.Count = bar.GetBarPath(0).Count;
            layout.Positions = bar.GetBarPoints(0);
            if (flatten)
            {
                // Points are flat xyz triplets, so a 12-value array holds 4 points. The arrayMath
                // accessors are called with index + 1, so their point numbering starts at 1 here.
                int pointCount = (int)(layout.Positions.GetLength(0) / 3);
                for (int index = 0; index < pointCount; index++) this.arrayMath.SetPoint(layout.Positions, index + 1, 0.0, this.arrayMath.GetPointY(layout.Positions, index + 1), this.arrayMath.GetPointZ(layout.Positions, index + 1));
            }
            // Mapping runs after flattening, so the zeroed X is what reaches the output frame.
            layout.Positions = this.TransformPoints(layout.Positions);
            layout.Index = layout.Count;
            // Offsets starts as a copy of the mapped positions, so the RADIUS adjustment below
            // changes only Offsets, not Positions.
            layout.Offsets = (double[])layout.Positions.Clone();
            // Attributes are matched by slot. RADIUS counts only at index 0, where it is added to
            // the first coordinate of the first offset point. LAPSPLICE counts only at index 1,
            // where it sets Tolerance. Names in other slots are ignored.
            if (bar.Attributes.Count > 0)
            {
                UnitValueModel.BarAttribute attribute = bar.Attributes[0];
                if (attribute.GetName() == "RADIUS") layout.Offsets[0] += attribute.GetValue();
            }
            if (bar.Attributes.Count > 1)
            {
                UnitValueModel.BarAttribute attribute = bar.Attributes[1];
                if (attribute.GetName() == "LAPSPLICE") layout.Tolerance = attribute.GetValue();
            }
            return layout;
        }

        /// <summary>
        /// Returns Low unless the bar is non-null and the converter was built with shape code NF.
        /// In that case the bar's own code decides: 400, 420, 421, 422 and 429 give High; 624 gives
        /// Critical; 500, 520, 521, 522 and any unlisted code stay Low.
        /// </summary>
        public Level2 GetBarGroupKind(RebarModels.RebarShapeBuilder bar)
        {
            Level2 kind = Level2.Low;
            if (bar != null)
            {
                switch (this.shapeCode)
                {
                    case eRobotRnfShapeCode.NF:
                        ushort code = ((RebarEntries.RebarGroup)bar).GetShapeCode();
                        switch (code)
                        {
                            case 400: kind = Level2.High; break;
                            case 420: kind = Level2.High; break;
                            case 421: kind = Level2.High; break;
                            case 422: kind = Level2.High; break;
                            case 429: kind = Level2.High; break;
                            case 500: kind = Level2.Low; break;
                            case 520: kind = Level2.Low; break;
                            case 521: kind = Level2.Low; break;
                            case 522: kind = Level2.Low; break;
                            case 624: kind = Level2.Critical; break;
                        }
                        break;
                }
            }
            return kind;
        }

        /// <summary>
        /// Groups positions by the spacing of their raw, unmapped X coordinates, and always reports
        /// direction (0,0,1). Width is the group start, Depth the step, Height the accumulated
        /// span, and Index the count. Fewer than two positions returns an empty list.
        /// </summary>
        public List<App.Geometry2.Dimensions> GetSpacingGroups(RebarModels.RebarShapeBuilder bar, out double[] direction)
        {
            List<App.Geometry2.Dimensions> groups = new List<App.Geometry2.Dimensions>();
            direction = new double[3] { 0, 0, 1 };
            if (bar.GetPositions().Count > 1)
            {
                bar.GetBarPoints();
                App.Geometry2.Dimensions group = new App.Geometry2.Dimensions();
                group.Width = 1.0 * bar.GetPositions()[0].GetX();
                group.Depth = 1.0 * bar.GetPositions()[1].GetX() - group.Width;
                group.Height = group.Depth;
                group.Index = 1;
                for (int index = 2; index < bar.GetPositions().Count; index++)
                {
                    double spacing = 1.0 * (bar.GetPositions()[index].GetX() - bar.GetPositions()[index - 1].GetX());
                    // Spacings within 0.001 of the current step extend the group. Example: X = 0,
                    // 100, 200, 350, 500 gives (Width 0, Depth 100, Height 200, Index 2) and then
                    // (200, 150, 300, 3), because only the final group gets the extra +1 after the
                    // loop.
                    if (Math.Abs(spacing - group.Depth) < 0.001)
                    {
                        group.Height += group.Depth;
                        group.Index += 1;
                    }
                    else
                    {
                        // A new step closes the current group. The next group starts at the
                        // previous position, so the boundary position belongs to both groups.
                        groups.Add(group);
                        group = new App.Geometry2.Dimensions();
                        group.Width = 1.0 * bar.GetPositions()[index - 1].GetX();
                        group.Depth = spacing;
                        group.Height = group.Depth;
                        group.Index = 1;
                    }
                }
                group.Index += 1;
                groups.Add(group);
            }
            return groups;
        }

        /// <summary>
        /// Like GetSpacingGroups, but spacings are measured along the bar's own X axis. Each
        /// position is mapped into a local frame with origin 0 and the bar's X, Y, Z directions as
        /// basis, and the absolute difference of the local x values is taken. The output direction
        /// is the normalized step from position 0 to position 1, mapped into the output frame.
        /// </summary>
        public List<App.Geometry2.Dimensions> GetOffsetSpacingGroups(RebarModels.RebarShapeBuilder bar, out double[] direction, out bool reversed)
        {
            List<App.Geometry2.Dimensions> groups = new List<App.Geometry2.Dimensions>();
            direction = bar.GetDirectionX().ToArray();
            reversed = false;
            if (bar.GetPositions().Count > 1)
            {
                double[] firstPoint = bar.GetPositions()[0].ToArray();
                direction = App.Geometry.GeometryMath.Subtract(bar.GetPositions()[1].ToArray(), firstPoint);
                direction = App.Geometry.GeometryMath.Normalize(direction);
                double[] barDirection = bar.GetDirectionX().ToArray();
                barDirection = App.Geometry.GeometryMath.Normalize(barDirection);
                bool isShaped = false;
                // Shaped bar types never count as reversed; only other types are compared against
                // their X direction.
                if (bar.GetBarType() == IRCBarType.L || bar.GetBarType() == IRCBarType.U || bar.GetBarType() == IRCBarType.UT || bar.GetBarType() == IRCBarType.UB || bar.GetBarType() == IRCBarType.ST || bar.GetBarType() == IRCBarType.SB || bar.GetBarType() == IRCBarType.Menu1) isShaped = true;
                if (isShaped == false)
                {
                    // reversed is set when any component of the normalized step direction differs
                    // from the normalized bar X direction by more than 0.001. For example, a step
                    // of (−1,0,0) against a bar X of (1,0,0) sets it.
                    if (Math.Abs(direction[0] - barDirection[0]) > 0.001 || Math.Abs(direction[1] - barDirection[1]) > 0.001 || Math.Abs(direction[2] - barDirection[2]) > 0.001) reversed = true;
                }
                direction = App.Geometry.GeometryMath.Normalize(this.TransformVector(direction));
                App.Geometry2.Dimensions group = new App.Geometry2.Dimensions();
                TransformDbl localTransform = new TransformDbl();
                localTransform.Origin = new double[3] { 0, 0, 0 };
                localTransform.BasisX = bar.GetDirectionX().ToArray();
                localTransform.BasisY = bar.GetDirectionY().ToArray();
                localTransform.BasisZ = bar.GetDirectionZ().ToArray();
                double[] current = new double[3];
                double[] previous = new double[3];
                current = App.Geometry.GeometryMath.InverseTransformPoint(bar.GetPositions()[0].ToArray(), localTransform);
                group.Width = current[0];
                // The first group's start is forced to 0, so every group start is a distance
                // measured from the first position rather than a local coordinate.
                group.Width = 0;
                double distance = group.Width;
                previous = App.Geometry.GeometryMath.InverseTransformPoint(bar.GetPositions()[1].ToArray(), localTransform);
                group.Depth = Math.Abs(previous[0] - current[0]);
                group.Height = group.Depth;
                group.Index = 1;
                // distance accumulates every spacing, so a group opened at a new step starts
                // exactly where the previous positions end.
                distance += group.Depth;
                for (int index = 2; index < bar.GetPositions().Count; index++)
                {
                    current = App.Geometry.GeometryMath.InverseTransformPoint(bar.GetPositions()[index].ToArray(), localTransform);
                    previous = App.Geometry.GeometryMath.InverseTransformPoint(bar.GetPositions()[index - 1].ToArray(), localTransform);
                    double spacing = Math.Abs(current[0] - previous[0]);
                    // Trace with local x = 0, 100, 200, 350: the step 100 repeats once (Height
                    // 200, Index 2), then 150 opens a group at Width 200. After the final +1 the
                    // groups are (0, 100, 200, 2) and (200, 150, 150, 2).
                    if (Math.Abs(spacing - group.Depth) < 0.001)
                    {
                        group.Height += Math.Abs(group.Depth);
                        group.Index += 1;
                    }
                    else
                    {
                        group.Depth = Math.Abs(group.Depth);
                        groups.Add(group);
                        group = new App.Geometry2.Dimensions();
                        firstPoint = this.TransformPoints(bar.GetPositions()[index].ToArray());
                        group.Width = distance;
                        group.Depth = spacing;
                        group.Height = Math.Abs(group.Depth);
                        group.Index = 1;
                    }
                    distance += spacing;
                }
                group.Index += 1;
                groups.Add(group);
            }
            else
            {
                // A single position still yields one group, with start 0, step and span equal to
                // the bar diameter, and count 1, so callers always get a non-empty list here.
                App.Geometry2.Dimensions group = new App.Geometry2.Dimensions();
                group.Width = 0.0;
                group.Depth = 1.0 * bar.GetDiameter();
                group.Height = 1.0 * bar.GetDiameter();
                group.Index = 1;
                groups.Add(group);
                direction = bar.GetDirectionX().ToArray();
                direction = App.Geometry.GeometryMath.Normalize(TransformVector(direction));
            }
            return groups;
        }

        /// <summary>
        /// Routes shaped bars to a flattened layout plus raw-X spacing groups; the spacing
        /// direction is discarded. Layouts and spacingGroups are added together, after both calls
        /// succeed, so they stay index-aligned. Other bars add every per-position entry from
        /// BuildRebarEntriesAlt. The bars list is read but not reassigned.
        /// </summary>
        public void ConvertBarsSimple(ref List<RebarModels.RebarShapeBuilder> bars, out List<BarShapes.TrajectoryState> entries, out List<RebarLayouts.RebarLayoutData> layouts, out List<List<App.Geometry2.Dimensions>> spacingGroups)
        {
            entries = new List<BarShapes.TrajectoryState>();
            layouts = new List<RebarLayouts.RebarLayoutData>();
            spacingGroups = new List<List<App.Geometry2.Dimensions>>();
            int barIndex = 0;
            foreach (RebarModels.RebarShapeBuilder bar in bars)
            {
                try
                {
                    if (bar.GetBarType() == IRCBarType.L || bar.GetBarType() == IRCBarType.U || bar.GetBarType() == IRCBarType.UT || bar.GetBarType() == IRCBarType.UB || bar.GetBarType() == IRCBarType.ST || bar.GetBarType() == IRCBarType.SB || bar.GetBarType() == IRCBarType.Menu1)
                    {
                        RebarLayouts.RebarLayoutData layout = this.BuildShapeData(bar, true);
                        double[] direction = new double[3];
                        List<App.Geometry2.Dimensions> groups = this.GetSpacingGroups(bar, out direction);
                        layouts.Add(layout);
                        spacingGroups.Add(groups);
                    }
                    else
                    {
                        List<BarShapes.TrajectoryState> barEntries = this.BuildRebarEntriesAlt(bar);
                        entries.AddRange(barEntries);
                    }
                }
                catch (Exception)
                {
                    // The bar is skipped and conversion continues with the next one. barIndex
                    // advances for failed bars too, so the reported index matches the bar's place
                    // in the input list.
                    MessageBox.Show("Bar convertion problem: bar index = " + barIndex.ToString() + " ShapeCode = " + ((RebarEntries.RebarGroup)bar).GetShapeCode().ToString());
                }
                barIndex++;
            }
        }

        /// <summary>
        /// Shaped bars give an unflattened layout, local-axis spacing groups and the negated step
        /// direction, kept index-aligned across layouts, layoutSpacingGroups and layoutDirections.
        /// Other bars contribute one entry each, aligned with entrySpacingGroups and
        /// entryDirections, and the spacing groups stand in for the remaining positions.
        /// </summary>
        public void ConvertBarsWithSpacing(ref List<RebarModels.RebarShapeBuilder> bars, out List<BarShapes.TrajectoryState> entries, out List<List<App.Geometry2.Dimensions>> entrySpacingGroups, out List<double[]> entryDirections, out List<RebarLayouts.RebarLayoutData> layouts, out List<List<App.Geometry2.Dimensions>> layoutSpacingGroups, out List<double[]> layoutDirections)
        {
            entries = new List<BarShapes.TrajectoryState>();
            layouts = new List<RebarLayouts.RebarLayoutData>();
            entrySpacingGroups = new List<List<App.Geometry2.Dimensions>>();
            layoutSpacingGroups = new List<List<App.Geometry2.Dimensions>>();
            entryDirections = new List<double[]>();
            layoutDirections = new List<double[]>();
            int barIndex = 0;
            foreach (RebarModels.RebarShapeBuilder bar in bars)
            {
                try
                {
                    if (bar.GetBarType() == IRCBarType.L || bar.GetBarType() == IRCBarType.U || bar.GetBarType() == IRCBarType.UT || bar.GetBarType() == IRCBarType.UB || bar.GetBarType() == IRCBarType.ST || bar.GetBarType() == IRCBarType.SB || bar.GetBarType() == IRCBarType.Menu1)
                    {
                        RebarLayouts.RebarLayoutData layout = this.BuildShapeData(bar, false);
                        double[] direction = new double[3];
                        bool reversed = false;
                        List<App.Geometry2.Dimensions> groups = this.GetOffsetSpacingGroups(bar, out direction, out reversed);
                        // The stored layout direction points opposite to the step from the first
                        // to the second position.
                        direction[0] = -1 * direction[0];
                        direction[1] = -1 * direction[1];
                        direction[2] = -1 * direction[2];
                        layouts.Add(layout);
                        layoutSpacingGroups.Add(groups);
                        layoutDirections.Add(direction);
                    }
                    else
                    {
                        double[] direction = new double[3];
                        List<BarShapes.TrajectoryState> barEntries = this.BuildRebarEntries(bar);
                        bool reversed = false;
                        List<App.Geometry2.Dimensions> groups = this.GetOffsetSpacingGroups(bar, out direction, out reversed);
                        // Only the first per-position entry is kept. A bar with no positions
                        // yields an empty list, so RemoveRange(1, −1) throws and the bar ends in
                        // the message box.
                        barEntries.RemoveRange(1, barEntries.Count - 1);
                        // For a reversed bar, both hook-type ints are negated and both hook
                        // directions are normalized and flipped. The entry is then removed and
                        // re-added so the list holds the edited value even if TrajectoryState is a
                        // value type and entry is a copy.
                        if (reversed == true)
                        {
                            BarShapes.TrajectoryState entry = barEntries[0];
                            entry.Revision = -entry.Revision;
                            entry.EndHookType = -entry.EndHookType;
                            entry.Normal = this.NegateNormalized(entry.Normal);
                            entry.Tangent = this.NegateNormalized(entry.Tangent);
                            barEntries.RemoveAt(0);
                            barEntries.Add(entry);
                        }
                        entries.AddRange(barEntries);
                        entrySpacingGroups.Add(groups);
                        entryDirections.Add(direction);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Bar convertion problem: bar index = " + barIndex.ToString() + " ShapeCode = " + ((RebarEntries.RebarGroup)bar).GetShapeCode().ToString());
                }
                barIndex++;
            }
        }

        /// <summary>
        /// Normalizes the input and then flips its sign, so (0,0,2) becomes (0,0,−1).
        /// </summary>
        private double[] NegateNormalized(double[] vector)
        {
            double[] result = App.Geometry.GeometryMath.Normalize(vector);
            result[0] = -result[0];
            result[1] = -result[1];
            result[2] = -result[2];
            return result;
        }

        /// <summary>
        /// Takes flat xyz triplets. With a transform, each point is mapped by the inverse transform
        /// into that frame's local coordinates. Without one, output x = y − sectionB/2, y = z −
        /// sectionH/2, z = x; with B = 300 and H = 500, (1000, 150, 250) becomes (0, 0, 1000).
        /// </summary>
        private double[] TransformPoints(double[] points)
        {
            double[] dst = (double[])points.Clone();
            // Integer division gives the number of triplets; a length of 6 gives 7 / 3 = 2. dst
            // starts as a copy, so any values outside the processed triplets are carried over
            // unchanged.
            int amount = (points.GetLength(0) + 1) / 3;
            double[] point = new double[3];
            for (int index = 0; index < amount; index++)
            {
                if (transform != null)
                {
                    point[0] = points[index * 3];
                    point[1] = points[index * 3 + 1];
                    point[2] = points[index * 3 + 2];
                    point = App.Geometry.GeometryMath.InverseTransformPoint(point, transform);
                    dst[index * 3] = point[0];
                    dst[index * 3 + 1] = point[1];
                    dst[index * 3 + 2] = point[2];
                }
                else
                {
                    dst[index * 3] = 1.0 * (points[index * 3 + 1] - 0.5 * this.sectionB);
                    dst[index * 3 + 1] = 1.0 * (points[index * 3 + 2] - 0.5 * this.sectionH);
                    dst[index * 3 + 2] = 1.0 * (points[index * 3]);
                }
            }
            return dst;
        }

        /// <summary>
        /// Maps a direction without any centring. With a transform it uses the inverse vector
        /// mapping; without one it rotates the components (x, y, z) to (y, z, x), so (1,0,0)
        /// becomes (0,0,1), matching the axis order of TransformPoints.
        /// </summary>
        private double[] TransformVector(double[] vector)
        {
            double[] result = new double[3];
            if (transform != null)
            {
                result = App.Geometry.GeometryMath.InverseTransformVector(vector, transform);
            }
            else
            {
                result[0] = vector[1];
                result[1] = vector[2];
                result[2] = vector[0];
            }
            return result;
        }
    }
}
