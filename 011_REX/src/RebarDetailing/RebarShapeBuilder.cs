/*
 * Turns reinforcement layout data (RebarLayoutData) and trajectory data (TrajectoryState) into
 * RebarModels.RebarShapeBuilder bar descriptions. Most Build methods ask a
 * ReinforcementShapeResolver for a shape name, a list of end-type codes and a pair of end signs,
 * turn the codes into lettered length attributes, fill the start and end hooks, and finish with
 * one Place method. That Place method converts the world bar path to local points, sets the bar's
 * X/Y/Z directions and stores the first bar position. Local points come from the inverse of the
 * second constructor's transform, or, without one, from subtracting the start point and reordering
 * world (x, y, z) as (z, x, y). The AddBarPoints, AddRotated and AddBarPathAlongAxis methods take
 * a builder that already holds a position and add more positions, each with bar path 0. The
 * Compute methods only measure and return distances through out parameters.
 */
namespace RebarDetailing
{
    using System;
    using System.Collections.Generic;
    using REX.Common.Robot.Reinforcement;
    using LinkModels;
    using VectorGeometry;
    using VectorArrays;
    using App.Geometry;
    using App.Geometry2;
    using App.Levels;
    using BarShapes;
    using RebarLayouts;
    using Rebar.Shapes;

    /// <summary>
    /// Holds the local frame (start point and optional transform) and the design code shared by
    /// every bar it builds. No method changes these fields after construction, and each Build call
    /// returns a new RebarModels.RebarShapeBuilder.
    /// </summary>
    internal class RebarShapeBuilder
    {
        /// <summary>
        /// Multiplier applied to input lengths on their way into bar data; at 1.0 values pass
        /// through unchanged. PlaceCornerBar and PlaceLegBar also use -UnitScale as a sign flip,
        /// which is a plain negation only while this stays 1.
        /// </summary>
        public const double UnitScale = 1.0;

        /// <summary>
        /// Origin of the local frame. It is subtracted from world points in the start-point
        /// conversion and is also used in the position formulas of the round-stirrup, tie and
        /// spacer builders; both constructors set it.
        /// </summary>
        private RobotPoint startPoint;

        /// <summary>
        /// Section dimension B, stored scaled by UnitScale; only the first constructor sets it.
        /// </summary>
        private double sectionB;

        /// <summary>
        /// Section dimension H, stored scaled by UnitScale; only the first constructor sets it.
        /// </summary>
        private double sectionH;

        /// <summary>
        /// Design code handed to every ReinforcementShapeResolver this class creates; BuildCoilTies
        /// also compares it with ACI_2009 to choose between two placement methods.
        /// </summary>
        private eRobotRnfShapeCode shapeCode;

        /// <summary>
        /// Vector helper for subtraction, length, normalizing and cross products on 3-element
        /// arrays.
        /// </summary>
        private VectorMath vectorGeometry;

        /// <summary>
        /// Helper that reads and copies numbered points out of flat coordinate arrays holding x, y,
        /// z per point.
        /// </summary>
        private VectorArrayMath vectorArrays;

        /// <summary>
        /// Null when the first constructor is used, and then ToLocal and ToLocalPoints fall back to
        /// start-point subtraction with axis reordering. The AddRotated methods,
        /// AddBarPathAlongAxis and plane 1 of BuildTieByType pass it to GeometryMath without that
        /// check, so they expect the second constructor.
        /// </summary>
        private REX.Common.Revit.Geometry.TransformDbl transform;

        /// <summary>
        /// Sets up a frame from a start point and section sizes with no transform, so every
        /// conversion uses the start-point reordering; _Start must hold at least three values, read
        /// as x, y, z.
        /// </summary>
        public RebarShapeBuilder(
            REX.Common.Robot.Reinforcement.eRobotRnfShapeCode _Code, 
            double[] _Start, 
            double _SectionB, 
            double _SectionH)
        {
            this.sectionB = UnitScale * _SectionB;
            this.sectionH = UnitScale * _SectionH;
            this.startPoint = new RobotPoint(_Start[0], _Start[1], _Start[2]);
            this.shapeCode = _Code;
            this.vectorGeometry = new VectorMath();
            this.vectorArrays = new VectorArrayMath();
        }

        /// <summary>
        /// Sets up a frame from a transform. Its origin also becomes the start point, so the
        /// start-point formulas used by BuildRoundStirrup, BuildSpacerBars and
        /// ToTranslatedLocalPoints measure from the transform origin.
        /// </summary>
        public RebarShapeBuilder(
            REX.Common.Robot.Reinforcement.eRobotRnfShapeCode _Code,
            REX.Common.Revit.Geometry.TransformDbl _Trans)
        {
            this.shapeCode = _Code;
            this.vectorGeometry = new VectorMath();
            this.vectorArrays = new VectorArrayMath();
            this.transform = _Trans;
            this.startPoint = new RobotPoint(_Trans.Origin[0], _Trans.Origin[1], _Trans.Origin[2]);
        }

        /// <summary>
        /// Builds a layout bar. The resolver turns the layout's Sections and Rows values, the
        /// imposed length and the closed flag into a shape name, end-type codes and end signs. The
        /// codes become lettered attributes, the hooks are set, and PlaceLayoutBar fills the bar
        /// path, directions and first position. A hook is cleared when the code list begins or ends
        /// with the bend code for that end.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildStirrup(RebarLayoutData rnfCajet, Level2 imposedLength, double rnf2BendDiameter, double rnfDiameter, bool isReinforcementSpecialCase, bool mirroredY)
        {
            // Starts from unit world axes. PlaceLayoutBar keeps them for open bars and replaces
            // all three for closed ones.
            var result = new RebarModels.RebarShapeBuilder(false);
            result.SetDirectionXVector(new RobotPoint(1, 0, 0));
            result.SetDirectionYVector(new RobotPoint(0, 1, 0));
            result.SetDirectionZVector(new RobotPoint(0, 0, 1));
            // A fresh resolver per call, built from the stored design code.
            ReinforcementShapeResolver resolver = new ReinforcementShapeResolver(shapeCode);

            string t = String.Empty;
            int nEndType = 0;
            int[] aiEndType = null;
            double[] adEndAng = null;
            // The code below reads adEndAng[1] and PlaceLayoutBar reads [0] and [1], so the
            // resolver must return at least two end signs here.
            resolver.ResolveShapeCode(rnfCajet.Sections, rnfCajet.Rows, imposedLength, rnfCajet.IsClosed, out t, out nEndType, out aiEndType, out adEndAng);

            // Attributes are added in the order of aiEndType, named A, B, C and so on, before the
            // hooks are set.
            AddLayoutAttributes(aiEndType, ref rnfCajet, ref result, rnf2BendDiameter, rnfDiameter);

            result.SetSecondaryValue(UnitScale * rnfCajet.Cover);
            // The layout's Ratio serves as the bar diameter here, and PlaceLayoutBar uses half of
            // it again for the position shift.
            result.SetDiameter(UnitScale * rnfCajet.Ratio);
            result.SetShapeCode(t);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetDiameter(rnfDiameter);

            // Code 100 is the one AddLayoutAttributes fills with a bend dimension. When it sits
            // first or last in the list, the start hook gets type 0 and bend diameter 0; otherwise
            // the hook type is the Sections value. Example: codes [100, 0, 1] drop the start hook,
            // while [0, 1] or a null list keep it.
            if (aiEndType == null || (aiEndType[0] != 100 && aiEndType[aiEndType.GetLength(0)-1] != 100))
            {
                result.StartHook.SetHookType(rnfCajet.Sections);
                result.StartHook.SetBendDiameter(rnf2BendDiameter);
            }
            else
            {
                result.StartHook.SetHookType(0);
                result.StartHook.SetBendDiameter(0);
            }

            // Same rule for the end hook with code 101 and the Rows value. Example: codes [0, 1,
            // 101] drop the end hook and leave the start hook untouched.
            if (aiEndType == null || (aiEndType[0] != 101 && aiEndType[aiEndType.GetLength(0)-1] != 101))
            {
                result.EndHook.SetHookType(rnfCajet.Rows);
                result.EndHook.SetBendDiameter(rnf2BendDiameter);
            }
            else
            {
                result.EndHook.SetHookType(0);
                result.EndHook.SetBendDiameter(0);
            }

            // Negating index 1 turns 1 into -1 or -1 into 1. PlaceLayoutBar reverses Z and X only
            // when the value is exactly -1. Example: signs [1, 1] become [1, -1], so Z and X get
            // reversed.
            if (mirroredY)
            {
                adEndAng[1] = -1.0 * adEndAng[1];
            }
            // The bar path and position stay empty until this call; it converts rnfCajet.Positions
            // into local points and derives the frame from them.
            PlaceLayoutBar(ref rnfCajet, ref result, adEndAng, nEndType, isReinforcementSpecialCase);

            return result;
        }

        /// <summary>
        /// Same resolution and attributes as BuildStirrup, but both hooks are always set from
        /// Sections and Rows whatever the code list holds. Either end sign can be negated before
        /// PlaceLayoutBar: mirrorLocationY flips index 1, which reverses Z and X, and
        /// mirrorLocationZ flips index 0, which reverses Y and X.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildMirroredStirrup(RebarLayoutData rnfCajet, Level2 imposedLength, double rnf2BendDiameter, double rnfDiameter, bool isReinforcementSpecialCase, bool mirrorLocationY, bool mirrorLocationZ)
        {
            var result = new RebarModels.RebarShapeBuilder(false);
            result.SetDirectionXVector(new RobotPoint(1, 0, 0));
            result.SetDirectionYVector(new RobotPoint(0, 1, 0));
            result.SetDirectionZVector(new RobotPoint(0, 0, 1));
            ReinforcementShapeResolver resolver = new ReinforcementShapeResolver(shapeCode);

            string t = String.Empty;
            int nEndType = 0;
            int[] aiEndType = null;
            double[] adEndAng = null;
            resolver.ResolveShapeCode(rnfCajet.Sections, rnfCajet.Rows, imposedLength, rnfCajet.IsClosed, out t, out nEndType, out aiEndType, out adEndAng);

            // Attributes are built before the hooks; only the hook setup below differs from
            // BuildStirrup.
            AddLayoutAttributes(aiEndType, ref rnfCajet, ref result, rnf2BendDiameter, rnfDiameter);

            result.StartHook.SetHookType(rnfCajet.Sections);
            result.StartHook.SetBendDiameter(rnf2BendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnfCajet.Rows);
            result.EndHook.SetBendDiameter(rnf2BendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnfCajet.Cover);
            result.SetDiameter(UnitScale * rnfCajet.Ratio);
            result.SetShapeCode(t);

            // With both flags set and the resolver returning [1, 1], the signs become [-1, -1].
            // PlaceLayoutBar then negates the X components twice, which returns them to their
            // start values, while Y and Z end up reversed.
            if (mirrorLocationY)
                adEndAng[1] = -1.0 * adEndAng[1];
            if (mirrorLocationZ)
                adEndAng[0] = -1.0 * adEndAng[0];

            PlaceLayoutBar(ref rnfCajet, ref result, adEndAng, nEndType, isReinforcementSpecialCase);

            return result;
        }

        /// <summary>
        /// Builds a round stirrup without a Place method. The resolver's end-point values become
        /// the attributes directly, the shape name is fixed, and the single position is computed
        /// from origin, offsetX and imposedLength. No bar path is set here.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildRoundStirrup(RebarLayoutData rnfCajet, double rnf2BendDiameter, double rnfDiameter, double imposedLength, double height, double[] origin, double offsetX)
        {
            var result = new RebarModels.RebarShapeBuilder(false);
            result.SetDirectionXVector(new RobotPoint(1, 0, 0));
            result.SetDirectionYVector(new RobotPoint(0, 1, 0));
            result.SetDirectionZVector(new RobotPoint(0, 0, 1));
            ReinforcementShapeResolver resolver = new ReinforcementShapeResolver(shapeCode);

            string t = String.Empty;
            double[] adEndAng = null;
            // The resolver receives the imposed length minus one bar diameter (Ratio), the
            // diameter and the height. Example: imposedLength 0.5 and Ratio 0.02 pass 0.48. The
            // name returned in t is overridden by the fixed shape code below.
            resolver.GetEndPointValues(rnfCajet.Sections, imposedLength - UnitScale * (rnfCajet.Ratio), UnitScale * rnfCajet.Ratio, height, out t, out adEndAng);
            // Each returned value becomes one attribute, named A, B, C and so on in order.
            AddAngleAttributes(adEndAng, ref rnfCajet, ref result);

            // The start hook takes Sections and the end hook Rows as hook types, both with the
            // same bend and bar diameter.
            result.StartHook.SetHookType(rnfCajet.Sections);
            result.StartHook.SetBendDiameter(rnf2BendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnfCajet.Rows);
            result.EndHook.SetBendDiameter(rnf2BendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnfCajet.Cover);
            result.SetDiameter(UnitScale * rnfCajet.Ratio);
            result.SetShapeCode("RoundStirrup");

            // World z becomes local x and world x becomes local y, as in ToLocal. y is pushed by
            // twice offsetX plus the imposed length, and z by half the imposed length less half a
            // diameter. Example with a zero start point: origin (1, 2, 3), offsetX 0.1,
            // imposedLength 0.5 and Ratio 0.02 give (3, 1.7, 2.24).
            RobotPoint item = new RobotPoint(
                UnitScale * origin[2],
                UnitScale * origin[0] + 2 * offsetX + imposedLength,
                UnitScale * (origin[1] - 0.5 * rnfCajet.Ratio) + 0.5 * imposedLength);

            // Start-point correction: start z is subtracted from x and start y from z, while start
            // x is added to y.
            item.SetX(item.GetX() - UnitScale * startPoint.GetZ());
            item.SetY(item.GetY() + UnitScale * startPoint.GetX());
            item.SetZ(item.GetZ() - UnitScale * startPoint.GetY());

            // The result holds this single position and no bar path.
            result.Positions.Add(item);

            return result;
        }

        /// <summary>
        /// Like BuildRoundStirrup, but plane picks both the bar axes and the position formula.
        /// Plane 0 keeps world axes and the start-point formula. Plane 1 points X along world -Z
        /// and Z along world +X and places the bar at the transform-local origin. Any other value
        /// leaves the axes as the new result holds them and uses the start-point formula.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildTieByType(RebarLayoutData rnfCajet, double rnf2BendDiameter, double rnfDiameter, double imposedLength, double height, double[] origin, double offsetX, int plane)
        {
            var result = new RebarModels.RebarShapeBuilder(false);

            switch (plane)
            {
                case 0:
                    result.SetDirectionXVector(new RobotPoint(1, 0, 0));
                    result.SetDirectionYVector(new RobotPoint(0, 1, 0));
                    result.SetDirectionZVector(new RobotPoint(0, 0, 1));
                    break;
                case 1:
                    // Axes for plane 1: X along world -Z, Y unchanged, Z along world +X.
                    result.SetDirectionXVector(new RobotPoint(0, 0, -1));
                    result.SetDirectionYVector(new RobotPoint(0, 1, 0));
                    result.SetDirectionZVector(new RobotPoint(1, 0, 0));
                    break;
            }

            ReinforcementShapeResolver resolver = new ReinforcementShapeResolver(shapeCode);

            string t = String.Empty;
            double[] adEndAng = null;
            // Same resolver call and attribute step as BuildRoundStirrup; imposedLength minus one
            // diameter is sent as the length.
            resolver.GetEndPointValues(rnfCajet.Sections, imposedLength - UnitScale * (rnfCajet.Ratio), UnitScale * rnfCajet.Ratio, height, out t, out adEndAng);
            AddAngleAttributes(adEndAng, ref rnfCajet, ref result);

            result.StartHook.SetHookType(rnfCajet.Sections);
            result.StartHook.SetBendDiameter(rnf2BendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnfCajet.Rows);
            result.EndHook.SetBendDiameter(rnf2BendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnfCajet.Cover);
            result.SetDiameter(UnitScale * rnfCajet.Ratio);
            result.SetShapeCode("RoundStirrup");

            RobotPoint item;
            switch (plane)
            {
                case 1:
                    // Plane 1 converts origin with the transform from the second constructor, then
                    // moves half the imposed length along local x. Example: local origin (2, 0, 1)
                    // with imposedLength 0.6 gives (2.3, 0, 1).
                    double[] originTransformed = GeometryMath.InverseTransformPoint(origin, this.transform);
                    item = new RobotPoint(originTransformed[0] + 0.5 * imposedLength, originTransformed[1], originTransformed[2]);
                    break;
                default:
                    // Same formula and start-point correction as BuildRoundStirrup.
                    item = new RobotPoint(UnitScale * origin[2], UnitScale * origin[0] + 2 * offsetX + imposedLength, UnitScale * (origin[1] - 0.5 * rnfCajet.Ratio) + 0.5 * imposedLength);
                    item.SetX(item.GetX() - UnitScale * startPoint.GetZ());
                    item.SetY(item.GetY() + UnitScale * startPoint.GetX());
                    item.SetZ(item.GetZ() - UnitScale * startPoint.GetY());
                    break;
            }
            result.Positions.Add(item);

            return result;
        }

        /// <summary>
        /// Builds a spacer bar from two arc segments, a fixed shape code, the usual hooks and one
        /// position computed with the BuildRoundStirrup formula. No resolver output and no bar path
        /// are used.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildSpacerBars(RebarLayoutData rnfCajet, double rnf2BendDiameter, double rnfDiameter, double imposedLength, double offsetN, double[] origin, double offsetX)
        {
            var result = new RebarModels.RebarShapeBuilder(false);
            result.SetDirectionXVector(new RobotPoint(1, 0, 0));
            result.SetDirectionYVector(new RobotPoint(0, 1, 0));
            result.SetDirectionZVector(new RobotPoint(0, 0, 1));
            ReinforcementShapeResolver resolver = new ReinforcementShapeResolver(shapeCode);

            string t = String.Empty;
            t = "999";

            // Both arcs have length imposedLength minus one bar diameter and the same pitch, and
            // differ only in angle. Example: imposedLength 0.3 and Ratio 0.02 give two arcs of
            // 0.28.
            var item = new ArcSegment();
            item.SetAngle(UnitScale * 0);
            item.SetLength(imposedLength - rnfCajet.Ratio * UnitScale);
            item.SetPitch(UnitScale * 0.0001);
            result.Arcs.Add(item);

            item = new ArcSegment();
            item.SetAngle(UnitScale * -6.2832);
            item.SetLength(imposedLength - rnfCajet.Ratio * UnitScale);
            item.SetPitch(UnitScale * 0.0001);
            result.Arcs.Add(item);

            result.StartHook.SetHookType(rnfCajet.Sections);
            result.StartHook.SetBendDiameter(rnf2BendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnfCajet.Rows);
            result.EndHook.SetBendDiameter(rnf2BendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnfCajet.Cover);
            result.SetDiameter(UnitScale * rnfCajet.Ratio);
            result.SetShapeCode(t);

            // Position formula and start-point correction match BuildRoundStirrup.
            RobotPoint item2 = new RobotPoint(
                UnitScale * origin[2],
                UnitScale * origin[0] + 2 * offsetX + imposedLength,
                UnitScale * (origin[1] - 0.5 * rnfCajet.Ratio) + 0.5 * imposedLength);

            item2.SetX(item2.GetX() - UnitScale * startPoint.GetZ());
            item2.SetY(item2.GetY() + UnitScale * startPoint.GetX());
            item2.SetZ(item2.GetZ() - UnitScale * startPoint.GetY());

            result.Positions.Add(item2);

            return result;
        }

        /// <summary>
        /// Layout bar built from the resolver's standard shape info, which takes only Sections and
        /// Rows. Hooks are always set from those values, and the end signs go to PlaceLayoutBar
        /// without any negation.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildStraightBars(RebarLayoutData rnfCajet, double rnf2BendDiameter, double rnfDiameter, bool isReinforcementSpecialCase)
        {
            var result = new RebarModels.RebarShapeBuilder(false);
            result.SetDirectionXVector(new RobotPoint(1, 0, 0));
            result.SetDirectionYVector(new RobotPoint(0, 1, 0));
            result.SetDirectionZVector(new RobotPoint(0, 0, 1));
            ReinforcementShapeResolver resolver = new ReinforcementShapeResolver(shapeCode);

            string t = String.Empty;
            int nEndType = 0;
            int[] aiEndType = null;
            double[] adEndAng = null;
            // No imposed length or closed flag reaches the resolver here, unlike BuildStirrup.
            resolver.GetStandardShapeInfo(rnfCajet.Sections, rnfCajet.Rows, out t, out nEndType, out aiEndType, out adEndAng);

            AddLayoutAttributes(aiEndType, ref rnfCajet, ref result, rnf2BendDiameter, rnfDiameter);

            result.StartHook.SetHookType(rnfCajet.Sections);
            result.StartHook.SetBendDiameter(rnf2BendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnfCajet.Rows);
            result.EndHook.SetBendDiameter(rnf2BendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnfCajet.Cover);
            result.SetDiameter(UnitScale * rnfCajet.Ratio);
            result.SetShapeCode(t);

            // PlaceLayoutBar still reads rnfCajet.IsClosed, so a closed layout gets its frame from
            // path points 2 to 4.
            PlaceLayoutBar(ref rnfCajet, ref result, adEndAng, nEndType, isReinforcementSpecialCase);

            return result;
        }

        /// <summary>
        /// Trajectory bar. Path points come from rnf.Origin, and Revision and EndType feed the
        /// resolver and become the start and end hook types. rnfFiBendDiameter_e goes to the start
        /// hook and to code-100 attributes, rnfFiBendDiameter_i to the end hook and to code-101
        /// attributes. PlaceDoubleLegBar then takes Y from the first path segment.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildDoubleLegStirrup(TrajectoryState rnf, double rnfFiBendDiameter_e, double rnfFiBendDiameter_i, double rnfDiameter_e, bool mirrorU)
        {
            // The trajectory builders pass true where the layout builders pass false. No axes are
            // set here, so PlaceDoubleLegBar crosses its new Y with whatever Z the result already
            // holds.
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adEndAng = null;
            tuaBarShape.GetStandardShapeInfo(rnf.Revision, rnf.EndType, out bcftName, out endTypeN, out aiEndType, out adEndAng);

            // reversed is false, so code n measures the path segment between points n + 1 and n +
            // 2 in VectorArrayMath's numbering.
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, rnfFiBendDiameter_e, rnfFiBendDiameter_i, rnfDiameter_e, false);

            result.StartHook.SetHookType(rnf.Revision);
            result.StartHook.SetBendDiameter(rnfFiBendDiameter_e);
            result.StartHook.SetDiameter(rnfDiameter_e);
            result.EndHook.SetHookType(rnf.EndType);
            result.EndHook.SetBendDiameter(rnfFiBendDiameter_i);
            result.EndHook.SetDiameter(rnfDiameter_e);
            // Scale becomes the secondary value and Magnitude the bar diameter; the Place methods
            // also use half of Magnitude to shift the position.
            result.SetSecondaryValue(UnitScale*rnf.Scale);
            result.SetDiameter(UnitScale*rnf.Magnitude);
            result.SetShapeCode(bcftName);

            // PlaceDoubleLegBar reverses Z and X only when this value is exactly -1, so the flip
            // toggles that reversal.
            if (mirrorU)
                adEndAng[1] = -1.0 * adEndAng[1];

            PlaceDoubleLegBar(ref rnf, ref result, adEndAng, endTypeN);

            return result;
        }

        /// <summary>
        /// Same as BuildDoubleLegStirrup except placement: PlaceOffsetBar sets the bar's Z
        /// direction from locationOffset instead of keeping the existing one.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildSidePlate(TrajectoryState rnf, double rnfFiBendDiameter_e, double rnfFiBendDiameter_i, double rnfDiameter_e, bool mirrorU, double[] locationOffset)
        {
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adAngle = null;
            tuaBarShape.GetStandardShapeInfo(rnf.Revision, rnf.EndType, out bcftName, out endTypeN, out aiEndType, out adAngle);
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, rnfFiBendDiameter_e, rnfFiBendDiameter_i, rnfDiameter_e, false);

            result.StartHook.SetHookType(rnf.Revision);
            result.StartHook.SetBendDiameter(rnfFiBendDiameter_e);
            result.StartHook.SetDiameter(rnfDiameter_e);
            result.EndHook.SetHookType(rnf.EndType);
            result.EndHook.SetBendDiameter(rnfFiBendDiameter_i);
            result.EndHook.SetDiameter(rnfDiameter_e);
            result.SetSecondaryValue(UnitScale * rnf.Scale);
            result.SetDiameter(UnitScale * rnf.Magnitude);
            result.SetShapeCode(bcftName);

            if (mirrorU)
                adAngle[1] = -1.0 * adAngle[1];

            // locationOffset must have three values; PlaceOffsetBar reorders them into Z.
            PlaceOffsetBar(ref rnf, ref result, adAngle, endTypeN, locationOffset);

            return result;
        }

        /// <summary>
        /// Trajectory bar with one bend diameter and one bar diameter for both ends, shape info
        /// from GetDefaultShapeInfo, and no end-sign negation. PlaceCornerBar stores the first path
        /// point without any shift.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildCornerTies(TrajectoryState rnf, double rnfFiBendDiameter, double rnfDiameter)
        {
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adAngle = null;
            tuaBarShape.GetDefaultShapeInfo(rnf.Revision, rnf.EndType, out bcftName, out endTypeN, out aiEndType, out adAngle);
            // The same bend diameter is passed as both bendDiameterE and bendDiameterI, so codes
            // 100 and 101 yield equal values.
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, rnfFiBendDiameter, rnfFiBendDiameter, rnfDiameter, false);

            result.StartHook.SetHookType(rnf.Revision);
            result.StartHook.SetBendDiameter(rnfFiBendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnf.EndType);
            result.EndHook.SetBendDiameter(rnfFiBendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnf.Scale);
            result.SetDiameter(UnitScale * rnf.Magnitude);
            result.SetShapeCode(bcftName);

            // Placement uses the resolver's end signs as returned.
            PlaceCornerBar(ref rnf, ref result, adAngle, endTypeN);

            return result;
        }

        /// <summary>
        /// Uses GetBasicShapeInfo and always negates end sign 0 before PlaceLegBar, with the
        /// longitudinal flag false, so path points 1, 2, 3 are read in forward order.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildDiagonalTies(TrajectoryState rnf, double rnfFiBendDiameter, double rnfDiameter)
        {
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adAngle = null;
            tuaBarShape.GetBasicShapeInfo(rnf.Revision, rnf.EndType, out bcftName, out endTypeN, out aiEndType, out adAngle);
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, rnfFiBendDiameter, rnfFiBendDiameter, rnfDiameter, false);

            result.StartHook.SetHookType(rnf.Revision);
            result.StartHook.SetBendDiameter(rnfFiBendDiameter);
            result.StartHook.SetDiameter(rnfDiameter);
            result.EndHook.SetHookType(rnf.EndType);
            result.EndHook.SetBendDiameter(rnfFiBendDiameter);
            result.EndHook.SetDiameter(rnfDiameter);
            result.SetSecondaryValue(UnitScale * rnf.Scale);
            result.SetDiameter(UnitScale * rnf.Magnitude);
            result.SetShapeCode(bcftName);

            // A resolver value of 1 becomes -1 and triggers PlaceLegBar's Y/X flip. A value of -1
            // becomes 1, so no flip happens at index 0 and index 1 may then trigger the Z/X flip.
            adAngle[0] = -1.0 * adAngle[0];

            PlaceLegBar(ref rnf, ref result, adAngle, endTypeN, false);

            return result;
        }

        /// <summary>
        /// Attributes are built with reversed set, so segment lengths are counted from the far end
        /// of the path and codes 100 and 101 swap bend diameters. Placement depends on the design
        /// code: ACI_2009 uses PlaceOffsetBar, and any other code uses PlaceTranslatedBar, which
        /// shifts the path by the negated fourth attribute along locationOffset.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildCoilTies(TrajectoryState rnf, double rnfFiBendDiameter_e, double rnfFiBendDiameter_i, double rnfDiameter_e, bool mirrorU, double[] adLocationOffset)
        {
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adAngle = null;
            tuaBarShape.GetSpecialShapeInfo(rnf.Revision, rnf.EndType, out bcftName, out endTypeN, out aiEndType, out adAngle);
            // With reversed true, code 0 reads segment Iterations - 2 and code 100 takes
            // rnfFiBendDiameter_i.
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, rnfFiBendDiameter_e, rnfFiBendDiameter_i, rnfDiameter_e, true);

            result.StartHook.SetHookType(rnf.Revision);
            result.StartHook.SetBendDiameter(rnfFiBendDiameter_e);
            result.StartHook.SetDiameter(rnfDiameter_e);
            result.EndHook.SetHookType(rnf.EndType);
            result.EndHook.SetBendDiameter(rnfFiBendDiameter_i);
            result.EndHook.SetDiameter(rnfDiameter_e);
            result.SetSecondaryValue(UnitScale * rnf.Scale);
            result.SetDiameter(UnitScale * rnf.Magnitude);
            result.SetShapeCode(bcftName);

            if (mirrorU)
                adAngle[1] = -1.0 * adAngle[1];

            // The non-ACI_2009 branch reads the fourth attribute (D), so the resolver must return
            // at least four end-type codes for those design codes. Example: D = 0.12 gives res =
            // -0.12.
            if (shapeCode == REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009)
                PlaceOffsetBar(ref rnf, ref result, adAngle, endTypeN, adLocationOffset);
            else
                PlaceTranslatedBar(ref rnf, ref result, adAngle, endTypeN, adLocationOffset, -result.Attributes[3].GetValue());

            return result;
        }

        /// <summary>
        /// For transverse bars Revision and t2 describe the start hook and EndType and t1 the end.
        /// For longitudinal bars they swap, matching PlaceLegBar's swap of path points 1 and 3. A
        /// hook gets the bar diameter only when its type is positive, unlike BuildLegSet, which
        /// always sets it.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildHoopBars(TrajectoryState rnf, double t2, double t1, double rnfDiameter_e, bool areLongitudinalRebars)
        {
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adAngle = null;
            // The longitudinal flag reaches the resolver, the attribute step and PlaceLegBar
            // alike.
            tuaBarShape.GetBendInfo(rnf.Revision, rnf.EndType, areLongitudinalRebars, out bcftName, out endTypeN, out aiEndType, out adAngle);

            // Passing areLongitudinalRebars as reversed keeps each bend diameter with its hook.
            // For longitudinal bars, code 100 takes bendDiameterI = t1, the same t1 the start hook
            // receives below.
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, t2, t1, rnfDiameter_e, areLongitudinalRebars);

            if (!areLongitudinalRebars)
            {
                result.StartHook.SetHookType(rnf.Revision);
                result.StartHook.SetBendDiameter(t2);
                result.EndHook.SetHookType(rnf.EndType);
                result.EndHook.SetBendDiameter(t1);
            }
            else
            {
                result.StartHook.SetHookType(rnf.EndType);
                result.StartHook.SetBendDiameter(t1);
                result.EndHook.SetHookType(rnf.Revision);
                result.EndHook.SetBendDiameter(t2);
            }
            // Hook type 0 or below leaves the hook diameter as the new result holds it.
            if (result.StartHook.GetHookType() > 0)
                result.StartHook.SetDiameter(rnfDiameter_e);
            if (result.EndHook.GetHookType() > 0)
                result.EndHook.SetDiameter(rnfDiameter_e);
            result.SetSecondaryValue(UnitScale * rnf.Scale);
            result.SetDiameter(UnitScale * rnf.Magnitude);
            result.SetShapeCode(bcftName);

            // The resolver's end signs go to PlaceLegBar unchanged.
            PlaceLegBar(ref rnf, ref result, adAngle, endTypeN, areLongitudinalRebars);

            return result;
        }

        /// <summary>
        /// Same as BuildHoopBars, but both hook diameters are always set and end sign 1 can be
        /// negated through swapBarCoordinates. For longitudinal bars endTypeN is overwritten with 2
        /// before placement.
        /// </summary>
        public RebarModels.RebarShapeBuilder BuildLegSet(TrajectoryState rnf, double t2, double t1, double rnfDiameter_e, bool areLongitudinalRebars, bool swapBarCoordinates)
        {
            var result = new RebarModels.RebarShapeBuilder(true);

            ReinforcementShapeResolver tuaBarShape = new ReinforcementShapeResolver(shapeCode);
            String bcftName = String.Empty;
            int endTypeN = 0;
            int[] aiEndType = null;
            double[] adAngle = null;

            tuaBarShape.GetBendInfo(rnf.Revision, rnf.EndType, areLongitudinalRebars, out bcftName, out endTypeN, out aiEndType, out adAngle);

            // Attributes use the same reversed rule as BuildHoopBars.
            AddTrajectoryAttributes(aiEndType, ref rnf, ref result, t2, t1, rnfDiameter_e, areLongitudinalRebars);

            if (!areLongitudinalRebars)
            {
                result.StartHook.SetHookType(rnf.Revision);
                result.StartHook.SetBendDiameter(t2);
                result.EndHook.SetHookType(rnf.EndType);
                result.EndHook.SetBendDiameter(t1);
            }
            else
            {
                result.StartHook.SetHookType(rnf.EndType);
                result.StartHook.SetBendDiameter(t1);
                result.EndHook.SetHookType(rnf.Revision);
                result.EndHook.SetBendDiameter(t2);
                endTypeN = 2;
            }

            result.StartHook.SetDiameter(rnfDiameter_e);
            result.EndHook.SetDiameter(rnfDiameter_e);

            result.SetSecondaryValue(UnitScale * rnf.Scale);
            result.SetDiameter(UnitScale * rnf.Magnitude);
            result.SetShapeCode(bcftName);

            // A -1 here makes PlaceLegBar reverse Z and X only when end sign 0 is not -1, because
            // PlaceLegBar applies at most one flip.
            if (swapBarCoordinates)
                adAngle[1] = -1.0 * adAngle[1];

            PlaceLegBar(ref rnf, ref result, adAngle, endTypeN, areLongitudinalRebars);

            return result;
        }

        /// <summary>
        /// Spreads a built bar into copies along local x. For each non-null Dimensions entry, bars
        /// start at Width and step by Depth, Index times. The first bar replaces the single
        /// existing position and keeps its y and z for every later bar, and each added position is
        /// assigned bar path 0. Always returns true.
        /// </summary>
        public bool AddBarPointsGrid(RebarModels.RebarShapeBuilder rInstance, Dimensions[][][] a2dimA)
        {
            double dRef = 0.0;
            double dU = 0.0;
            double dZ = 0.0;
            int nCount = 0;
            // Each a2dimA[k] must be non-null; only the inner a2dimA[k][j] arrays are checked for
            // null.
            for (int k = 0; k < a2dimA.GetLength(0); k++)
            {
                for (int j = 0; j < a2dimA[k].GetLength(0); j++)
                {
                    if (a2dimA[k][j] != null)
                    {
                        for (int i = 0; i < a2dimA[k][j].GetLength(0); i++)
                        {
                            // Each entry restarts x at its own Width rather than continuing from
                            // the previous entry's last bar.
                            dRef = UnitScale * a2dimA[k][j][i].Width;
                            for (int l = 0; l < a2dimA[k][j][i].Index; l++)
                            {
                                // Replacement happens only when exactly one position exists and at
                                // the first bar of an entry. dU and dZ are captured then and
                                // reused for every later bar. Example: position (x, 0.4, 0.6),
                                // Width 0.05, Depth 0.2 and Index 3 give (0.05, 0.4, 0.6), (0.25,
                                // 0.4, 0.6) and (0.45, 0.4, 0.6).
                                if (rInstance.GetPositions().Count == 1 && l == 0)
                                {
                                    RobotPoint firstPoint = rInstance.Positions[0];
                                    dU = firstPoint.GetY();
                                    dZ = firstPoint.GetZ();
                                    rInstance.Positions[0] = new RobotPoint(dRef, dU, dZ);
                                    nCount++;
                                }
                                else
                                {
                                    rInstance.Positions.Add(new RobotPoint(dRef, dU, dZ));
                                    // nCount is the index of the position just added, so that
                                    // position's bar path slot receives path 0.
                                    rInstance.SetBarPath(nCount, rInstance.GetBarPath(0));
                                    nCount++;
                                }
                                dRef += UnitScale * a2dimA[k][j][i].Depth;
                            }
                        }
                    }
                }
            }
            // Returns true even when no entry adds a bar.
            return true;
        }

        /// <summary>
        /// Two-level version of AddBarPointsGrid with the same replace-then-append rule.
        /// swapRebarCoordinate makes each Width relative to the start point along local x.
        /// </summary>
        public bool AddBarPointsLayered(RebarModels.RebarShapeBuilder rInstance, Dimensions[][] a2dimA, bool swapRebarCoordinate)
        {
            double dRef = 0.0; 
            double dU = 0.0;
            double dZ = 0.0;
            int nCount = 0;
            for (int j = 0; j < a2dimA.GetLength(0); j++)
            {
                if (a2dimA[j] != null)
                {
                    for (int i = 0; i < a2dimA[j].GetLength(0); i++)
                    {
                        if (swapRebarCoordinate)
                        {
                            // Subtracts the start point's z, the same offset ToLocal removes from
                            // world z when forming local x. Example: start z 1.0 and Width 1.25
                            // give 0.25.
                            dRef = -UnitScale * this.startPoint.GetZ() + UnitScale * a2dimA[j][i].Width;
                        }
                        else
                        {
                            dRef = UnitScale * a2dimA[j][i].Width;
                        }
                        for (int l = 0; l < a2dimA[j][i].Index; l++)
                        {
                            // Same rule as the grid version: only the first bar of an entry can
                            // replace a single existing position, and its y and z are kept for all
                            // later bars.
                            if (rInstance.GetPositions().Count == 1 && l == 0)
                            {
                                RobotPoint firstPoint = rInstance.Positions[0];
                                dU = firstPoint.GetY();
                                dZ = firstPoint.GetZ();
                                rInstance.Positions[0] = new RobotPoint(dRef, dU, dZ);
                                nCount++;
                            }
                            else
                            {
                                rInstance.Positions.Add(new RobotPoint(dRef, dU, dZ));
                                rInstance.SetBarPath(nCount, rInstance.GetBarPath(0));
                                nCount++;
                            }
                            // Steps along local x by Depth for the next bar of this entry.
                            dRef += UnitScale * a2dimA[j][i].Depth;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// One-level version of AddBarPointsLayered. A null array adds nothing and still returns
        /// true.
        /// </summary>
        public bool AddBarPointsLinear(RebarModels.RebarShapeBuilder rInstance, Dimensions[] a1dimA, bool swapRebarCoordinate)
        {
            double dRef = 0.0;
            double dU = 0.0;
            double dZ = 0.0;
            int nCount = 0;

            if (a1dimA != null)
            {
                for (int i = 0; i < a1dimA.GetLength(0); i++)
                {
                    if (swapRebarCoordinate)
                    {
                        // Start-relative x, as in AddBarPointsLayered; example: start z 2.0 and
                        // Width 2.1 give 0.1.
                        dRef = -UnitScale * this.startPoint.GetZ() + UnitScale * a1dimA[i].Width;
                    }
                    else
                    {
                        dRef = UnitScale * a1dimA[i].Width;
                    }
                    for (int l = 0; l < a1dimA[i].Index; l++)
                    {
                        // Replace-then-append rule as in the other AddBarPoints methods; nCount
                        // tracks the index given bar path 0.
                        if (rInstance.GetPositions().Count == 1 && l == 0)
                        {
                            RobotPoint firstPoint = rInstance.Positions[0];
                            dU = firstPoint.GetY();
                            dZ = firstPoint.GetZ();
                            rInstance.Positions[0] = new RobotPoint(dRef, dU, dZ);
                            nCount++;
                        }
                        else
                        {
                            rInstance.Positions.Add(new RobotPoint(dRef, dU, dZ));
                            rInstance.SetBarPath(nCount, rInstance.GetBarPath(0));
                            nCount++;
                        }
                        dRef += UnitScale * a1dimA[i].Depth;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Places rows of bars in world coordinates and converts each one to local with the
        /// transform. For each Dimensions entry, the first point of rnf.Origin is moved by Width
        /// along the world axis that the rotation vector lies on, then Index bars are stepped by
        /// Depth along that vector. Returns false only when a1dimA is null.
        /// </summary>
        public bool AddRotatedBarRing(TrajectoryState rnf, RebarModels.RebarShapeBuilder rInstance, Dimensions[] a1dimA, double[] adRotation)
        {
            int nCount = 0;
            if (a1dimA != null)
            {
                // Reading position 0 requires the builder to already hold a position.
                RobotPoint firstPosition = rInstance.GetPositions()[0];
                double[] adVector = firstPosition.ToArray();
                double[] adStep;

                for (int i = 0; i < a1dimA.GetLength(0); i++)
                {
                    // Every entry restarts from point 0 of the trajectory path (0-based in
                    // GeometryMath), not from the previous entry's last bar.
                    double[] adBar = GeometryMath.GetPoint(rnf.Origin, 0);
                    double[] adDirection = GeometryMath.Normalize(adRotation);
                    // The axis test uses exact equality after normalizing, so only vectors lying
                    // exactly along world x or y pick those axes; every other vector, oblique ones
                    // included, shifts z. Example: (0, -3, 0) normalizes to (0, -1, 0) and shifts
                    // y.
                    if (System.Math.Abs(adDirection[0]) == 1.0)
                    {
                        adBar[0] = adBar[0] + a1dimA[i].Width;
                    }
                    else if (System.Math.Abs(adDirection[1]) == 1.0)
                    {
                        adBar[1] = adBar[1] + a1dimA[i].Width;
                    }
                    else
                    {
                        adBar[2] = adBar[2] + a1dimA[i].Width;
                    }
                    adStep = GeometryMath.Normalize(adRotation);
                    // Step is the unit rotation vector times Depth; example: Depth 0.15 with (0,
                    // -1, 0) gives (0, -0.15, 0).
                    adStep = GeometryMath.Scale(adStep, a1dimA[i].Depth);
                    adVector = adBar;
                    for (int j = 0; j < a1dimA[i].Index; j++)
                    {
                        // Each world point is converted with the transform before it is stored, so
                        // the positions are in the same local frame as the bar path.
                        var localPoint = GeometryMath.InverseTransformPoint(adVector, transform);
                        // Same replace-then-append rule as the AddBarPoints methods; later bars
                        // get bar path 0 at their own index.
                        if (rInstance.GetPositions().Count == 1 && j == 0)
                        {
                            rInstance.Positions[0] = new RobotPoint(localPoint[0], localPoint[1], localPoint[2]);
                            nCount++;
                        }
                        else
                        {
                            rInstance.Positions.Add(new RobotPoint(localPoint[0], localPoint[1], localPoint[2]));
                            rInstance.SetBarPath(nCount, rInstance.GetBarPath(0));
                            nCount++;
                        }
                        // The walk stays in world space; each point is converted at the start of
                        // the next pass.
                        adVector = GeometryMath.Add(adVector, adStep);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as AddRotatedBarRing, but each entry starts from the first point of the layout's
        /// Positions array instead of a trajectory path. Returns false only when a1dimA is null.
        /// </summary>
        public bool AddRotatedBarSet(RebarLayoutData rnfCajet, RebarModels.RebarShapeBuilder rInstance, Dimensions[] a1dimA, double[] adRotation)
        {
            int nCount = 0;
            if (a1dimA != null)
            {
                RobotPoint item = rInstance.GetPositions()[0];
                double[] vector3x1 = item.ToArray();
                double[] vector3x4;

                for (int i = 0; i < a1dimA.GetLength(0); i++)
                {
                    double[] vector3x2 = GeometryMath.GetPoint(rnfCajet.Positions, 0);
                    double[] vector3x3 = GeometryMath.Normalize(adRotation);
                    // Exact-equality axis choice as in AddRotatedBarRing: only vectors along world
                    // x or y shift those components, and all others shift z.
                    if (System.Math.Abs(vector3x3[0]) == 1.0)
                    {
                        vector3x2[0] = vector3x2[0] + a1dimA[i].Width;
                    }
                    else if (System.Math.Abs(vector3x3[1]) == 1.0)
                    {
                        vector3x2[1] = vector3x2[1] + a1dimA[i].Width;
                    }
                    else
                    {
                        vector3x2[2] = vector3x2[2] + a1dimA[i].Width;
                    }
                    vector3x4 = GeometryMath.Normalize(adRotation);
                    // Example: rotation (2, 0, 0) and Depth 0.1 give the world step (0.1, 0, 0).
                    vector3x4 = GeometryMath.Scale(vector3x4, a1dimA[i].Depth);
                    vector3x1 = vector3x2;
                    for (int j = 0; j < a1dimA[i].Index; j++)
                    {
                        // The world point is converted with the transform from the second
                        // constructor before being stored.
                        var vector3x5 = GeometryMath.InverseTransformPoint(vector3x1, transform);
                        if (rInstance.GetPositions().Count == 1 && j == 0)
                        {
                            rInstance.Positions[0] = new RobotPoint(vector3x5[0], vector3x5[1], vector3x5[2]);
                            nCount++;
                        }
                        else
                        {
                            rInstance.Positions.Add(new RobotPoint(vector3x5[0], vector3x5[1], vector3x5[2]));
                            rInstance.SetBarPath(nCount, rInstance.GetBarPath(0));
                            nCount++;
                        }
                        vector3x1 = GeometryMath.Add(vector3x1, vector3x4);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Steps copies of the existing first position along the rotation vector, working in local
        /// space. The world step (unit rotation times Depth) is first converted to a local vector
        /// with the transform. Returns false only when a1dimA is null.
        /// </summary>
        public bool AddBarPathAlongAxis(RebarModels.RebarShapeBuilder rInstance, Dimensions[] a1dimA, double[] adRotation)
        {
            int nCount = 0;
            if (a1dimA != null)
            {
                RobotPoint firstPosition = rInstance.GetPositions()[0];
                double[] clPntD = firstPosition.ToArray();
                double[] adVector;
                
                for (int i = 0; i < a1dimA.GetLength(0); i++)
                {
                    adVector = GeometryMath.Normalize(adRotation);
                    adVector = GeometryMath.Scale(adVector, UnitScale * a1dimA[i].Depth);
                    // Converted with InverseTransformVector rather than InverseTransformPoint,
                    // because the step is added to a position that is already local.
                    adVector = GeometryMath.InverseTransformVector(adVector, transform);
                    // Each entry restarts from the current position 0, so every entry's first bar
                    // lands on that point.
                    clPntD = rInstance.GetPositions()[0].ToArray();

                    for (int j = 0; j < a1dimA[i].Index; j++)
                    {
                        // Replace-then-append rule as in the other methods: a single position is
                        // overwritten by the first bar, and later bars are appended with bar path
                        // 0.
                        if (rInstance.GetPositions().Count == 1 && j == 0)
                        {
                            rInstance.Positions[0] = new RobotPoint(clPntD[0], clPntD[1], clPntD[2]);
                            nCount++;
                        }
                        else
                        {
                            rInstance.Positions.Add(new RobotPoint(clPntD[0], clPntD[1], clPntD[2]));
                            rInstance.SetBarPath(nCount, rInstance.GetBarPath(0));
                            nCount++;
                        }
                        // Example: first position (0, 1, 2), local step (0, 0, 0.2) and Index 3
                        // give bars at z 2, 2.2 and 2.4.
                        clPntD = GeometryMath.Add(clPntD, adVector);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns spacing data. liEqDist gets the nCountUFH gaps between consecutive adB values,
        /// and liTotDist the first nCountUFH + 1 adC values. dLegP and dBase are the lengths of the
        /// two adA segments that follow the node at min(nSizeNodHld, nSize). With nCountUFH at 0 or
        /// below it returns false with empty lists and zero lengths.
        /// </summary>
        public bool ComputeBarSpacing(int nCountUFH, double[] adA, double[] adB, double[] adC, int nSizeNodHld, int nSize, out double dBase, out double dLegP, out List<double> liEqDist, out List<double> liTotDist)
        {
            liEqDist = new List<double>();
            liTotDist = new List<double>();
            dBase = 0.0;
            dLegP = 0.0;
            if (nCountUFH > 0)
            {
                // adB needs nCountUFH + 1 values; example: adB [0, 0.1, 0.3] with nCountUFH 2 give
                // gaps [0.1, 0.2].
                for (int i = 0; i < nCountUFH; i++)
                {
                    liEqDist.Add(UnitScale * (adB[i + 1] - adB[i]));
                }
                // adC likewise needs nCountUFH + 1 values, copied scaled by UnitScale.
                for (int i = 0; i < (nCountUFH + 1); i++)
                {
                    liTotDist.Add(UnitScale * adC[i]);
                }
                // The smaller of the two sizes picks the node. adA must hold points nodeIndex
                // through nodeIndex + 2 in VectorArrayMath's numbering.
                int nodeIndex = System.Math.Min(nSizeNodHld, nSize);
                double[] cross = vectorGeometry.Subtract(vectorArrays.GetPoint(adA, nodeIndex), vectorArrays.GetPoint(adA, nodeIndex + 1));
                // dLegP is the segment from the node to the next point, and dBase the following
                // segment.
                dLegP = UnitScale * vectorGeometry.Magnitude(cross);
                cross = vectorGeometry.Subtract(vectorArrays.GetPoint(adA, nodeIndex + 1), vectorArrays.GetPoint(adA, nodeIndex + 2));
                dBase = UnitScale * vectorGeometry.Magnitude(cross);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Derives section sizes: dMaxW and dMinU pass through, dMinV = dU + d1 and dMax1Bend = t1.
        /// For a long bend, dMaxV = 2·t2 and dMax2Bend = dMaxV - 2·t1, with dMaxU and dMaxZ at 0.
        /// Otherwise dMaxZ and dMaxU are the segment lengths from point 1 to 2 and from 2 to 3 of
        /// adPlaneN, with dMaxV and dMax2Bend at 0. Always returns true.
        /// </summary>
        public bool ComputeSectionProperties(double dU, double dV, double dW, double d1, double d2, double ang3, double[] adPlaneN, bool bLongBend, double t2, double t1, out double dMinU, out double dMinV, out double dMaxW, out double dMaxV, out double dMaxZ, out double dMaxU, out double dMax2Bend, out double dMax1Bend)
        {
            dMaxW = dW;
            dMinU = dU;
            dMinV = dMinU + d1;
            dMax1Bend = UnitScale * t1;

            if (bLongBend)
            {
                // Example: t2 0.05 and t1 0.02 give dMaxV 0.1 and dMax2Bend 0.06.
                dMaxV = 2.0 * t2;
                dMax2Bend = dMaxV - 2.0 * dMax1Bend;
                dMaxU = 0.0;
                dMaxZ = 0.0;
                return true;
            }
            else
            {
                var vector3v1 = new double[] { 0.0, 0.0, 0.0 };
                var vector3v2 = new double[] { 0.0, 0.0, 0.0 };
                var vector3v3 = new double[] { 0.0, 0.0, 0.0 };
                vectorArrays.CopyPoint(vector3v2, 1, adPlaneN, 1);
                vectorArrays.CopyPoint(vector3v3, 1, adPlaneN, 2);
                vector3v1 = vectorGeometry.Subtract(vector3v2, vector3v3);
                // dMaxZ is the distance between points 1 and 2 of adPlaneN; the buffer holding
                // point 2 is kept for the next difference.
                dMaxZ = vectorGeometry.Magnitude(vector3v1);
                // vector3v2 is reused for point 3, so dMaxU measures from point 2 to point 3.
                vectorArrays.CopyPoint(vector3v2, 1, adPlaneN, 3);
                vector3v1 = vectorGeometry.Subtract(vector3v3, vector3v2);
                dMaxU = vectorGeometry.Magnitude(vector3v1);
                dMaxV = 0.0;
                dMax2Bend = 0.0;
                return true;
            }
        }

        /// <summary>
        /// Gives the same results as ComputeSectionProperties, except that the inputs and measured
        /// distances pass through UnitScale. On the long-bend path dMaxV still uses t2 unscaled.
        /// While UnitScale is 1, both methods return identical values.
        /// </summary>
        public bool ComputeSectionPropertiesExact(double dU, double dV, double dW, double d1, double d2, double ang3, double[] adPlaneN, bool bLongBend, double t2, double t1, out double dMinU, out double dMinV, out double dMaxW, out double dMaxV, out double dMaxZ, out double dMaxU, out double dMax2Bend, out double dMax1Bend)
        {
            dMaxW = UnitScale * dW;
            dMinU = UnitScale * dU;
            dMinV = dMinU + UnitScale * d1;
            dMax1Bend = UnitScale * t1;
            if (bLongBend)
            {
                // dMax2Bend subtracts the scaled t1 from this unscaled 2·t2.
                dMaxV = 2.0 * t2;
                dMax2Bend = dMaxV - 2.0 * dMax1Bend;
                dMaxU = 0.0;
                dMaxZ = 0.0;
                return true;
            }
            else
            {
                var array = new double[3];
                var vector3v = new double[3];
                var vector3v2 = new double[] { 0.0, 0.0, 0.0 };
                vectorArrays.CopyPoint(vector3v, 1, adPlaneN, 1);
                vectorArrays.CopyPoint(vector3v2, 1, adPlaneN, 2);
                array = vectorGeometry.Subtract(vector3v, vector3v2);
                // Same point pair as the unscaled variant (points 1 and 2), scaled afterwards.
                dMaxZ = UnitScale * vectorGeometry.Magnitude(array);
                vectorArrays.CopyPoint(vector3v, 1, adPlaneN, 3);
                array = vectorGeometry.Subtract(vector3v2, vector3v);
                dMaxU = UnitScale * vectorGeometry.Magnitude(array);
                dMaxV = 0.0;
                dMax2Bend = 0.0;
                return true;
            }
        }

        /// <summary>
        /// Turns each end-type code into one attribute, named A, B, C and so on, with unit "m".
        /// Codes below 100 give a path segment length, codes 100 and 101 give half the sum of bar
        /// diameter and Magnitude plus a bend diameter, and code 110 gives the plan distance of the
        /// path. Any other code adds an attribute with no value set, so later letters keep their
        /// place. Returns false and adds nothing for a null or empty list.
        /// </summary>
        private bool AddTrajectoryAttributes(int[] aiEndType, ref TrajectoryState rnf, ref RebarModels.RebarShapeBuilder rInstance, double bendDiameterE, double bendDiameterI, double rnfDiameter, bool reversed)
        {
            if (aiEndType != null && aiEndType.GetLength(0) > 0)
            {
                Char c = 'A';
                for (int i = 0; i < aiEndType.GetLength(0); i++)
                {
                    BarAttribute item;
                    item = default(BarAttribute);
                    item.SetUnit("m");
                    item.SetName(c.ToString());
                    // With reversed, code n reads segment Iterations - n - 2 instead, counting
                    // from the other end. Example: with Iterations 5, code 0 reads segment 3 and
                    // code 3 reads segment 0.
                    if (aiEndType[i] < 100)
                    {
                        if (!reversed)
                            item.SetValue(UnitScale * GetTrajectorySegmentLength(rnf, aiEndType[i]));
                        else
                            item.SetValue(UnitScale * GetTrajectorySegmentLength(rnf, rnf.Iterations - aiEndType[i] - 2));
                    }
                    else if (aiEndType[i] == 100)
                    {
                        // Code 100 uses bendDiameterE unless reversed. Example: rnfDiameter 0.01,
                        // Magnitude 0.012 and bend 0.04 give 0.5 · 0.022 + 0.04 = 0.051.
                        if (!reversed)
                            item.SetValue(0.5 * (rnfDiameter + rnf.Magnitude) + bendDiameterE);
                        else
                            item.SetValue(0.5 * (rnfDiameter + rnf.Magnitude) + bendDiameterI);
                    }
                    else if (aiEndType[i] == 101)
                    {
                        // Code 101 mirrors this with bendDiameterI, so reversing swaps which
                        // diameter each code receives, in step with the hook swap in BuildHoopBars
                        // and BuildLegSet.
                        if (!reversed)
                            item.SetValue(0.5 * (rnfDiameter + rnf.Magnitude) + bendDiameterI);
                        else
                            item.SetValue(0.5 * (rnfDiameter + rnf.Magnitude) + bendDiameterE);
                    }
                    else if (aiEndType[i] == 110)
                    {
                        // Code 110 is the horizontal distance between points 1 and 4 of the path,
                        // ignoring z.
                        item.SetValue(GetPlanDistance(rnf));
                    }
                    rInstance.Attributes.Add(item);
                    // The letter advances for every code, including ones with no value set.
                    c++;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Layout counterpart of AddTrajectoryAttributes. Codes below 100 give a segment length of
        /// rnfCajet.Positions plus one bar diameter, codes 100 and 101 both use rnf2BendDiameter,
        /// and any other code adds an attribute with no value set. Returns false for a null or
        /// empty list.
        /// </summary>
        private bool AddLayoutAttributes(int[] aiEndType, ref RebarLayoutData rnfCajet, ref RebarModels.RebarShapeBuilder rInstance, double rnf2BendDiameter, double rnfDiameter)
        {
            if (aiEndType != null && aiEndType.GetLength(0) > 0)
            {
                Char c = 'A';
                for (int i = 0; i < aiEndType.GetLength(0); i++)
                {
                    BarAttribute item;
                    item = default(BarAttribute);
                    item.SetUnit("m");
                    item.SetName(c.ToString());
                    if (aiEndType[i] < 100)
                    {
                        // GetLayoutSegmentLength already adds the bar diameter (Ratio) to the
                        // point distance.
                        item.SetValue(UnitScale * GetLayoutSegmentLength(ref rnfCajet, aiEndType[i]));
                    }
                    else if (aiEndType[i] == 100 || aiEndType[i] == 101)
                    {
                        // Example: rnfDiameter 0.01, Ratio 0.02 and bend 0.05 give 0.5 · 0.03 +
                        // 0.05 = 0.065.
                        item.SetValue(0.5 * (rnfDiameter + rnfCajet.Ratio) + rnf2BendDiameter);
                    }
                    rInstance.Attributes.Add(item);
                    c++;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one attribute per value, named A, B, C and so on with unit "m", holding the value
        /// as given. An empty array adds nothing and returns false. A null array cannot be passed,
        /// because GetLength is called on it directly.
        /// </summary>
        private bool AddAngleAttributes(double[] rotation, ref RebarLayoutData rnfCajet, ref RebarModels.RebarShapeBuilder rInstance)
        {
            if (rotation.GetLength(0) > 0)
            {
                Char c = 'A';
                for (int i = 0; i < rotation.GetLength(0); i++)
                {
                    BarAttribute item;
                    item = default(BarAttribute);
                    item.SetUnit("m");
                    item.SetName(c.ToString());
                    item.SetValue(rotation[i]);
                    rInstance.Attributes.Add(item);
                    c++;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Distance between path points nBendIndex + 1 and nBendIndex + 2 of rnf.Origin in
        /// VectorArrayMath's numbering. The result is unscaled; callers apply UnitScale.
        /// </summary>
        private double GetTrajectorySegmentLength(TrajectoryState rnf, int nBendIndex)
        {
            var vector3v2x1 = new double[] { 0.0, 0.0, 0.0 };
            var vector3v2x2 = new double[] { 0.0, 0.0, 0.0 };
            vectorArrays.CopyPoint(vector3v2x1, 1, rnf.Origin, (nBendIndex + 1));
            vectorArrays.CopyPoint(vector3v2x2, 1, rnf.Origin, (nBendIndex + 2));
            var vector3v = vectorGeometry.Subtract(vector3v2x1, vector3v2x2);
            return vectorGeometry.Magnitude(vector3v);
        }

        /// <summary>
        /// Distance between two layout points plus one bar diameter (Ratio). A Positions array of
        /// exactly six values holds two points, and then points 1 and 2 are used whatever the
        /// index. Example: points 0.3 apart with Ratio 0.02 give 0.32.
        /// </summary>
        private double GetLayoutSegmentLength(ref RebarLayoutData rnfCajet, int nBendIndex)
        {
            var vector3v2x1 = new double[] { 0.0, 0.0, 0.0 };
            var vector3v2x2 = new double[] { 0.0, 0.0, 0.0 };
            if (rnfCajet.Positions.GetLength(0) == 6)
            {
                vectorArrays.CopyPoint(vector3v2x1, 1, rnfCajet.Positions, 1);
                vectorArrays.CopyPoint(vector3v2x2, 1, rnfCajet.Positions, 2);
            }
            else
            {
                vectorArrays.CopyPoint(vector3v2x1, 1, rnfCajet.Positions, (nBendIndex + 1));
                vectorArrays.CopyPoint(vector3v2x2, 1, rnfCajet.Positions, (nBendIndex + 2));
            }
            var vector3v = vectorGeometry.Subtract(vector3v2x1, vector3v2x2);
            return vectorGeometry.Magnitude(vector3v) + UnitScale * rnfCajet.Ratio;
        }

        /// <summary>
        /// Zeroes z on both points before subtracting, so only the x-y offset between points 1 and
        /// 4 counts. Example: (0, 0, 1) and (3, 4, 7) give 5.
        /// </summary>
        private double GetPlanDistance(TrajectoryState rnf)
        {
            var vector3v2x1 = vectorArrays.GetPoint(rnf.Origin, 1);
            vector3v2x1[2] = 0.0;
            var vector3v2x2 = vectorArrays.GetPoint(rnf.Origin, 4);
            vector3v2x2[2] = 0.0;
            var vector3v = vectorGeometry.Subtract(vector3v2x1, vector3v2x2);
            return vectorGeometry.Magnitude(vector3v);
        }

        /// <summary>
        /// Converts the layout points to the local bar path, sets the bar axes, applies the
        /// end-sign flips and stores as the bar's position the first path point shifted by half a
        /// bar diameter along X, Y and Z. Always returns true.
        /// </summary>
        private bool PlaceLayoutBar(ref RebarLayoutData rnfCajet, ref RebarModels.RebarShapeBuilder rInstance, double[] adRotation, int nEndType, bool isReinforcementSpecialCase)
        {
            // Conversion uses the transform when one is set and the start-point reordering
            // otherwise.
            rInstance.SetBarPath(0, ToLocalPoints(rnfCajet.Positions));
            RobotPoint item = rInstance.GetBarPath(0)[0];
            // Closed bars take their frame from path points 2 to 4 (0-based): Y runs from point 2
            // to point 3, Z from point 4 to point 3, and X = Y × Z. This needs at least five
            // points. Open bars keep the unit axes set by the caller.
            if (rnfCajet.IsClosed)
            {
                var vector3v = vectorGeometry.Subtract(rInstance.GetBarPath(0)[3].ToArray(), rInstance.GetBarPath(0)[2].ToArray());
                vector3v = vectorGeometry.Normalize(vector3v);
                rInstance.SetDirectionYVector(new RobotPoint(vector3v[0], vector3v[1], vector3v[2]));
                vector3v = vectorGeometry.Subtract(rInstance.GetBarPath(0)[3].ToArray(), rInstance.GetBarPath(0)[4].ToArray());
                vector3v = vectorGeometry.Normalize(vector3v);
                rInstance.SetDirectionZVector(new RobotPoint(vector3v[0], vector3v[1], vector3v[2]));
                var vector3vrc = GeometryMath.Cross(rInstance.GetDirectionYVector().ToArray(), rInstance.GetDirectionZVector().ToArray());
                rInstance.SetDirectionXVector(new RobotPoint(vector3vrc[0], vector3vrc[1], vector3vrc[2]));
            }
            // Only an exact -1.0 triggers the flip, which negates each component of the Y and X
            // direction points returned by the getters.
            if (adRotation[0] == -1.0)
            {
                RobotPoint dirY1 = rInstance.GetDirectionYVector();
                dirY1.SetX(dirY1.GetX()*(-1.0));
                RobotPoint dirY2 = rInstance.GetDirectionYVector();
                dirY2.SetY(dirY2.GetY()*(-1.0));
                RobotPoint dirY3 = rInstance.GetDirectionYVector();
                dirY3.SetZ(dirY3.GetZ()*(-1.0));
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX()*(-1.0));
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY()*(-1.0));
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ()*(-1.0));
            }
            // This check is independent of the first one. With both signs at -1, the X components
            // are negated twice and return to their original values.
            if (adRotation[1] == -1.0)
            {
                RobotPoint dirZ1 = rInstance.GetDirectionZVector();
                dirZ1.SetX(dirZ1.GetX()*(-1.0));
                RobotPoint dirZ2 = rInstance.GetDirectionZVector();
                dirZ2.SetY(dirZ2.GetY()*(-1.0));
                RobotPoint dirZ3 = rInstance.GetDirectionZVector();
                dirZ3.SetZ(dirZ3.GetZ()*(-1.0));
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX()*(-1.0));
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY()*(-1.0));
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ()*(-1.0));
            }
            // The offset is Ratio/2 along each of unit X, Y and Z, computed after the flips so it
            // follows them. Example: axes along world x, y, z and Ratio 0.02 move the point by
            // (0.01, 0.01, 0.01).
            var v3 = GeometryMath.Normalize(rInstance.GetDirectionXVector().ToArray());
            v3[0] = v3[0] * UnitScale * rnfCajet.Ratio / 2.0;
            v3[1] = v3[1] * UnitScale * rnfCajet.Ratio / 2.0;
            v3[2] = v3[2] * UnitScale * rnfCajet.Ratio / 2.0;
            var v3x1 = GeometryMath.Normalize(rInstance.GetDirectionYVector().ToArray());
            v3x1[0] = v3x1[0] * UnitScale * rnfCajet.Ratio / 2.0;
            v3x1[1] = v3x1[1] * UnitScale * rnfCajet.Ratio / 2.0;
            v3x1[2] = v3x1[2] * UnitScale * rnfCajet.Ratio / 2.0;
            var v3x2 = GeometryMath.Normalize(rInstance.GetDirectionZVector().ToArray());
            v3x2[0] = v3x2[0] * UnitScale * rnfCajet.Ratio / 2.0;
            v3x2[1] = v3x2[1] * UnitScale * rnfCajet.Ratio / 2.0;
            v3x2[2] = v3x2[2] * UnitScale * rnfCajet.Ratio / 2.0;
            item.SetX(item.GetX() + (v3[0] + v3x1[0] + v3x2[0]));
            item.SetY(item.GetY() + (v3[1] + v3x1[1] + v3x2[1]));
            item.SetZ(item.GetZ() + (v3[2] + v3x1[2] + v3x2[2]));
            // The result holds this single position; the AddBarPoints and AddRotated methods can
            // later add more.
            rInstance.Positions.Add(item);
            return true;
        }

        /// <summary>
        /// Y points from path point 1 back to point 0, and X = Y × the current Z. After the flips,
        /// the first path point is shifted by half of Magnitude along +X, -Y and +Z. Example:
        /// Magnitude 0.02 with unit axes gives a shift of (0.01, -0.01, 0.01). Always returns true.
        /// </summary>
        private bool PlaceDoubleLegBar(ref TrajectoryState rnf, ref RebarModels.RebarShapeBuilder rInstance, double[] angBW, int endTypeN)
        {
            rInstance.SetBarPath(0, ToLocalPoints(rnf.Origin));
            var cross = vectorGeometry.Subtract(rInstance.GetBarPath(0)[0].ToArray(), rInstance.GetBarPath(0)[1].ToArray());
            cross = vectorGeometry.Normalize(cross);
            rInstance.SetDirectionYVector(new RobotPoint(cross[0], cross[1], cross[2]));
            var vector3vrc = GeometryMath.Cross(rInstance.GetDirectionYVector().ToArray(), rInstance.GetDirectionZVector().ToArray());
            rInstance.SetDirectionXVector(new RobotPoint(vector3vrc[0], vector3vrc[1], vector3vrc[2]));
            RobotPoint item = rInstance.GetBarPath(0)[0];
            // Same exact -1.0 rule as PlaceLayoutBar, and both flips can apply.
            if (angBW[0] == -1.0)
            {
                RobotPoint dirY1 = rInstance.GetDirectionYVector();
                dirY1.SetX(dirY1.GetX() * -1.0);
                RobotPoint dirY2 = rInstance.GetDirectionYVector();
                dirY2.SetY(dirY2.GetY() * -1.0);
                RobotPoint dirY3 = rInstance.GetDirectionYVector();
                dirY3.SetZ(dirY3.GetZ() * -1.0);
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX() * -1.0);
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY() * -1.0);
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ() * -1.0);
            }
            if (angBW[1] == -1.0)
            {
                RobotPoint dirZ1 = rInstance.GetDirectionZVector();
                dirZ1.SetX(dirZ1.GetX() * -1.0);
                RobotPoint dirZ2 = rInstance.GetDirectionZVector();
                dirZ2.SetY(dirZ2.GetY() * -1.0);
                RobotPoint dirZ3 = rInstance.GetDirectionZVector();
                dirZ3.SetZ(dirZ3.GetZ() * -1.0);
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX() * -1.0);
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY() * -1.0);
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ() * -1.0);
            }
            var v3 = GeometryMath.Normalize(rInstance.GetDirectionXVector().ToArray());
            v3[0] = v3[0] * UnitScale * rnf.Magnitude/2.0;
            v3[1] = v3[1] * UnitScale * rnf.Magnitude/2.0;
            v3[2] = v3[2] * UnitScale * rnf.Magnitude/2.0;
            var v3x1 = GeometryMath.Normalize(rInstance.GetDirectionYVector().ToArray());
            // The Y term carries -1, so the point moves half a diameter along the path from point
            // 0 toward point 1.
            v3x1[0] = v3x1[0] * UnitScale * rnf.Magnitude * -1.0/2.0;
            v3x1[1] = v3x1[1] * UnitScale * rnf.Magnitude * -1.0/2.0;
            v3x1[2] = v3x1[2] * UnitScale * rnf.Magnitude * -1.0/2.0;
            var v3x2 = GeometryMath.Normalize(rInstance.GetDirectionZVector().ToArray());
            v3x2[0] = v3x2[0] * UnitScale * rnf.Magnitude/2.0;
            v3x2[1] = v3x2[1] * UnitScale * rnf.Magnitude/2.0;
            v3x2[2] = v3x2[2] * UnitScale * rnf.Magnitude/2.0;
            item.SetX(item.GetX() + (v3[0] + v3x1[0] + v3x2[0]));
            item.SetY(item.GetY() + (v3[1] + v3x1[1] + v3x2[1]));
            item.SetZ(item.GetZ() + (v3[2] + v3x1[2] + v3x2[2]));
            rInstance.Positions.Add(item);
            return true;
        }

        /// <summary>
        /// Like PlaceDoubleLegBar, but Z comes from locationOffset reordered as (offset z, offset
        /// x, offset y), which matches the local axis order of the start-point conversion; X is
        /// then Y × Z. Example: offset (0, 0, 1) gives Z (1, 0, 0). Always returns true.
        /// </summary>
        private bool PlaceOffsetBar(ref TrajectoryState rnf, ref RebarModels.RebarShapeBuilder rInstance, double[] angBW, int endTypeN, double[] locationOffset)
        {
            rInstance.SetBarPath(0, ToLocalPoints(rnf.Origin));
            var cross = vectorGeometry.Subtract(rInstance.GetBarPath(0)[0].ToArray(), rInstance.GetBarPath(0)[1].ToArray());
            cross = vectorGeometry.Normalize(cross);
            rInstance.SetDirectionYVector(new RobotPoint(cross[0], cross[1], cross[2]));
            rInstance.SetDirectionZVector(new RobotPoint(locationOffset[2], locationOffset[0], locationOffset[1]));
            var vector3vrc = GeometryMath.Cross(rInstance.GetDirectionYVector().ToArray(), rInstance.GetDirectionZVector().ToArray());
            rInstance.SetDirectionXVector(new RobotPoint(vector3vrc[0], vector3vrc[1], vector3vrc[2]));
            RobotPoint item = rInstance.GetBarPath(0)[0];
            if (angBW[0] == -1.0)
            {
                RobotPoint dirY1 = rInstance.GetDirectionYVector();
                dirY1.SetX(dirY1.GetX()* -1.0);
                RobotPoint dirY2 = rInstance.GetDirectionYVector();
                dirY2.SetY(dirY2.GetY() * -1.0);
                RobotPoint dirY3 = rInstance.GetDirectionYVector();
                dirY3.SetZ(dirY3.GetZ() * -1.0);
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX() * -1.0);
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY() * -1.0);
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ() * -1.0);
            }
            if (angBW[1] == -1.0)
            {
                RobotPoint dirZ1 = rInstance.GetDirectionZVector();
                dirZ1.SetX(dirZ1.GetX() * -1.0);
                RobotPoint dirZ2 = rInstance.GetDirectionZVector();
                dirZ2.SetY(dirZ2.GetY() * -1.0);
                RobotPoint dirZ3 = rInstance.GetDirectionZVector();
                dirZ3.SetZ(dirZ3.GetZ() * -1.0);
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX() * -1.0);
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY() * -1.0);
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ() * -1.0);
            }
            var v3 = GeometryMath.Normalize(rInstance.GetDirectionXVector().ToArray());
            v3[0] = v3[0] * UnitScale * rnf.Magnitude/2.0;
            v3[1] = v3[1] * UnitScale * rnf.Magnitude/2.0;
            v3[2] = v3[2] * UnitScale * rnf.Magnitude/2.0;
            var v3x1 = GeometryMath.Normalize(rInstance.GetDirectionYVector().ToArray());
            // The Y term is negative here too, moving the point back toward path point 1.
            v3x1[0] = v3x1[0] * UnitScale * rnf.Magnitude* -1.0/2.0;
            v3x1[1] = v3x1[1] * UnitScale * rnf.Magnitude* -1.0/2.0;
            v3x1[2] = v3x1[2] * UnitScale * rnf.Magnitude* -1.0/2.0;
            var v3x2 = GeometryMath.Normalize(rInstance.GetDirectionZVector().ToArray());
            v3x2[0] = v3x2[0] * UnitScale * rnf.Magnitude/2.0;
            v3x2[1] = v3x2[1] * UnitScale * rnf.Magnitude/2.0;
            v3x2[2] = v3x2[2] * UnitScale * rnf.Magnitude/2.0;
            item.SetX(item.GetX() + (v3[0] + v3x1[0] + v3x2[0]));
            item.SetY(item.GetY() + (v3[1] + v3x1[1] + v3x2[1]));
            item.SetZ(item.GetZ() + (v3[2] + v3x1[2] + v3x2[2]));
            rInstance.Positions.Add(item);
            return true;
        }

        /// <summary>
        /// Like PlaceOffsetBar, but the path is shifted before use. The translation is the
        /// normalized locationOffset times res, reordered as for the Z direction, plus, on local x,
        /// the z difference between the fourth and first path points (flat indices 11 and 2). The
        /// path is always converted by start-point subtraction, even when a transform is set.
        /// </summary>
        private bool PlaceTranslatedBar(ref TrajectoryState rnf, ref RebarModels.RebarShapeBuilder rInstance, double[] angBW, int endTypeN, double[] locationOffset, double res)
        {
            // Normalizing makes res alone set the length of the offset part; example: offset (0,
            // 2, 0) with res -0.1 adds -0.1 on local z.
            var scld = vectorGeometry.Normalize(locationOffset);
            var translation = new double[3];
            // Example: path z values 0 at index 2 and 0.5 at index 11, unit offset (0, 1, 0) and
            // res -0.1 give the translation (0.5, 0, -0.1).
            translation[0] = ((rnf.Origin[11]) - (rnf.Origin[2 ])) + (scld[2] * res);
            translation[1] = (scld[0] * res) + 0.0;
            translation[2] = (scld[1] * res) + 0.0;
            rInstance.SetBarPath(0, ToTranslatedLocalPoints(rnf.Origin, translation));
            var cross = vectorGeometry.Subtract(rInstance.GetBarPath(0)[0].ToArray(), rInstance.GetBarPath(0)[1].ToArray());
            cross = vectorGeometry.Normalize(cross);
            rInstance.SetDirectionYVector(new RobotPoint(cross[0], cross[1], cross[2]));
            // Z uses the raw locationOffset, reordered as in PlaceOffsetBar; the normalized copy
            // only scales the translation.
            rInstance.SetDirectionZVector(new RobotPoint(locationOffset[2], locationOffset[0], locationOffset[1]));
            var vector3vrc = GeometryMath.Cross(rInstance.GetDirectionYVector().ToArray(), rInstance.GetDirectionZVector().ToArray());
            rInstance.SetDirectionXVector(new RobotPoint(vector3vrc[0], vector3vrc[1], vector3vrc[2]));
            RobotPoint item = rInstance.GetBarPath(0)[0];
            if (angBW[0] == -1.0)
            {
                RobotPoint dirY1 = rInstance.GetDirectionYVector();
                dirY1.SetX(dirY1.GetX() * -1.0);
                RobotPoint dirY2 = rInstance.GetDirectionYVector();
                dirY2.SetY(dirY2.GetY() * -1.0);
                RobotPoint dirY3 = rInstance.GetDirectionYVector();
                dirY3.SetZ(dirY3.GetZ() * -1.0);
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX() * -1.0);
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY() * -1.0);
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ() * -1.0);
            }
            if (angBW[1] == -1.0)
            {
                RobotPoint dirZ1 = rInstance.GetDirectionZVector();
                dirZ1.SetX(dirZ1.GetX() * -1.0);
                RobotPoint dirZ2 = rInstance.GetDirectionZVector();
                dirZ2.SetY(dirZ2.GetY() * -1.0);
                RobotPoint dirZ3 = rInstance.GetDirectionZVector();
                dirZ3.SetZ(dirZ3.GetZ() * -1.0);
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(dirX1.GetX() * -1.0);
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(dirX2.GetY() * -1.0);
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(dirX3.GetZ() * -1.0);
            }
            // The half-Magnitude shift follows the same +X, -Y, +Z pattern as PlaceOffsetBar,
            // applied to the translated first point.
            var v3 = GeometryMath.Normalize(rInstance.GetDirectionXVector().ToArray());
            v3[0] = v3[0] * UnitScale * rnf.Magnitude / 2.0;
            v3[1] = v3[1] * UnitScale * rnf.Magnitude / 2.0;
            v3[2] = v3[2] * UnitScale * rnf.Magnitude / 2.0;
            var v3x1 = GeometryMath.Normalize(rInstance.GetDirectionYVector().ToArray());
            v3x1[0] = v3x1[0] * UnitScale * rnf.Magnitude * -1.0/2.0;
            v3x1[1] = v3x1[1] * UnitScale * rnf.Magnitude * -1.0/2.0;
            v3x1[2] = v3x1[2] * UnitScale * rnf.Magnitude * -1.0/2.0;
            var v3x2 = GeometryMath.Normalize(rInstance.GetDirectionZVector().ToArray());
            v3x2[0] = v3x2[0] * UnitScale * rnf.Magnitude/2.0;
            v3x2[1] = v3x2[1] * UnitScale * rnf.Magnitude/2.0;
            v3x2[2] = v3x2[2] * UnitScale * rnf.Magnitude/2.0;
            item.SetX(item.GetX() + (v3[0] + v3x1[0] + v3x2[0]));
            item.SetY(item.GetY() + (v3[1] + v3x1[1] + v3x2[1]));
            item.SetZ(item.GetZ() + (v3[2] + v3x1[2] + v3x2[2]));
            rInstance.Positions.Add(item);
            return true;
        }

        /// <summary>
        /// Stores the first local path point without any shift, then builds Y from world path
        /// points 2 and 3 in VectorArrayMath's numbering, reordered with a sign change, and fixes X
        /// to local y. Z is left as the result holds it. Only one flip can apply: the Z/X flip runs
        /// only when the Y/X flip did not. Always returns true.
        /// </summary>
        private bool PlaceCornerBar(ref TrajectoryState rnf, ref RebarModels.RebarShapeBuilder rInstance, double[] angBW, int endTypeN)
        {
            rInstance.SetBarPath(0, ToLocalPoints(rnf.Origin));
            // The position is the unshifted first path point; the frame set below does not move
            // it.
            rInstance.Positions.Add(rInstance.GetBarPath(0)[0]);
            var vector3v = new double[3];
            var vector3v2 = new double[3];
            vectorArrays.CopyPoint(vector3v, 1, rnf.Origin, 2);
            vectorArrays.CopyPoint(vector3v2, 1, rnf.Origin, 3);
            var cross = vectorGeometry.Subtract(vector3v, vector3v2);
            vector3v = vectorGeometry.Normalize(cross);
            // The world direction is reordered as (z, x, y), like the local conversion, with the x
            // part negated. Example: unit direction (1, 0, 0) gives Y (0, -1, 0).
            rInstance.SetDirectionYVector(new RobotPoint(vector3v[2], -vector3v[0], vector3v[1]));
            // X is fixed along local y regardless of the path.
            rInstance.SetDirectionXVector(new RobotPoint(0.0, UnitScale, 0.0));
            if (angBW[0] == -1.0)
            {
                RobotPoint dirY1 = rInstance.GetDirectionYVector();
                // -UnitScale times a component is a plain negation while UnitScale is 1.
                dirY1.SetX(-UnitScale * dirY1.GetX());
                RobotPoint dirY2 = rInstance.GetDirectionYVector();
                dirY2.SetY(-UnitScale * dirY2.GetY());
                RobotPoint dirY3 = rInstance.GetDirectionYVector();
                dirY3.SetZ(-UnitScale * dirY3.GetZ());
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(-UnitScale * dirX1.GetX());
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(-UnitScale * dirX2.GetY());
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(-UnitScale * dirX3.GetZ());
            }
            else if (angBW[1] == -1.0)
            {
                RobotPoint dirZ1 = rInstance.GetDirectionZVector();
                dirZ1.SetX(-UnitScale * dirZ1.GetX());
                RobotPoint dirZ2 = rInstance.GetDirectionZVector();
                dirZ2.SetY(-UnitScale * dirZ2.GetY());
                RobotPoint dirZ3 = rInstance.GetDirectionZVector();
                dirZ3.SetZ(-UnitScale * dirZ3.GetZ());
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(-UnitScale * dirX1.GetX());
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(-UnitScale * dirX2.GetY());
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(-UnitScale * dirX3.GetZ());
            }
            return true;
        }

        /// <summary>
        /// Stores the first local path point as the position, then builds the frame from path
        /// points 1, 2 and 3, converted with ToLocal. For longitudinal bars the order is 3, 2, 1.
        /// Which of two constructions is used depends on whether the caller set an empty shape
        /// code. Always returns true.
        /// </summary>
        private bool PlaceLegBar(ref TrajectoryState rnf, ref RebarModels.RebarShapeBuilder rInstance, double[] angBW, int endTypeN, bool areLongitudinalRebars)
        {
            rInstance.SetBarPath(0, ToLocalPoints(rnf.Origin));
            rInstance.Positions.Add(rInstance.GetBarPath(0)[0]);

            var firstPoint = new double[3];
            var vector3v2 = new double[3];
            var vector3v3 = new double[3];
            // Swapping the outer points makes longitudinal bars take their frame from the other
            // end, in step with the hook swap in BuildHoopBars and BuildLegSet.
            vectorArrays.CopyPoint(firstPoint, 1, rnf.Origin, areLongitudinalRebars ? 3 : 1);
            vectorArrays.CopyPoint(vector3v2, 1, rnf.Origin, 2);
            vectorArrays.CopyPoint(vector3v3, 1, rnf.Origin, areLongitudinalRebars ? 1 : 3);
            firstPoint = ToLocal(firstPoint);
            vector3v2 = ToLocal(vector3v2);
            vector3v3 = ToLocal(vector3v3);
            // Empty code: Y points from the middle point to the first, X = unit(third - middle) ×
            // Y, and Z = X × Y with its y part negated. Example: first (1, 0, 0), middle at the
            // origin and third (0, 1, 0) give Y (1, 0, 0), X (0, 0, -1) and Z (0, 1, 0).
            if (rInstance.GetShapeCode() == string.Empty)
            {
                var cross = vectorGeometry.Subtract(firstPoint, vector3v2);
                cross = vectorGeometry.Normalize(cross);
                var cross2 = vectorGeometry.Subtract(vector3v3, vector3v2);
                cross2 = vectorGeometry.Normalize(cross2);
                var cross3 = vectorGeometry.Cross(cross2, cross);
                rInstance.SetDirectionYVector(new RobotPoint(cross[0], cross[1], cross[2]));
                rInstance.SetDirectionXVector(new RobotPoint(cross3[0], cross3[1], cross3[2]));
                var cross4 = vectorGeometry.Cross(cross3, cross);
                rInstance.SetDirectionZVector(new RobotPoint(cross4[0], -cross4[1], cross4[2]));
            }
            else
            {
                // Otherwise Y points from the third point to the middle, X is the negated
                // unit(middle - first) × Y, and Z uses the un-negated cross with its y part
                // negated. Example with the same points: Y (0, -1, 0), X (0, 0, -1) and Z (1, 0,
                // 0).
                var cross = vectorGeometry.Subtract(vector3v2, vector3v3);
                cross = vectorGeometry.Normalize(cross);
                var cross2 = vectorGeometry.Subtract(vector3v2, firstPoint);
                cross2 = vectorGeometry.Normalize(cross2);
                var cross3 = vectorGeometry.Cross(cross2, cross);
                rInstance.SetDirectionYVector(new RobotPoint(cross[0], cross[1], cross[2]));
                rInstance.SetDirectionXVector(new RobotPoint(-cross3[0], -cross3[1], -cross3[2]));
                var cross4 = vectorGeometry.Cross(cross3, cross);
                rInstance.SetDirectionZVector(new RobotPoint(cross4[0], -cross4[1], cross4[2]));
            }
            // At most one flip runs, as in PlaceCornerBar; a -1 at index 0 takes precedence over
            // index 1.
            if (angBW[0] == -1.0)
            {
                RobotPoint dirY1 = rInstance.GetDirectionYVector();
                dirY1.SetX(-UnitScale * dirY1.GetX());
                RobotPoint dirY2 = rInstance.GetDirectionYVector();
                dirY2.SetY(-UnitScale * dirY2.GetY());
                RobotPoint dirY3 = rInstance.GetDirectionYVector();
                dirY3.SetZ(-UnitScale * dirY3.GetZ());
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(-UnitScale * dirX1.GetX());
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(-UnitScale * dirX2.GetY());
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(-UnitScale * dirX3.GetZ());
            }
            else if (angBW[1] == -1.0)
            {
                RobotPoint dirZ1 = rInstance.GetDirectionZVector();
                dirZ1.SetX(-UnitScale * dirZ1.GetX());
                RobotPoint dirZ2 = rInstance.GetDirectionZVector();
                dirZ2.SetY(-UnitScale * dirZ2.GetY());
                RobotPoint dirZ3 = rInstance.GetDirectionZVector();
                dirZ3.SetZ(-UnitScale * dirZ3.GetZ());
                RobotPoint dirX1 = rInstance.GetDirectionXVector();
                dirX1.SetX(-UnitScale * dirX1.GetX());
                RobotPoint dirX2 = rInstance.GetDirectionXVector();
                dirX2.SetY(-UnitScale * dirX2.GetY());
                RobotPoint dirX3 = rInstance.GetDirectionXVector();
                dirX3.SetZ(-UnitScale * dirX3.GetZ());
            }
            return true;
        }

        /// <summary>
        /// With a transform, the point is inverse-transformed. Without one, the start point is
        /// subtracted and the axes reordered so that local (x, y, z) = world (z, x, y). Example:
        /// start (1, 2, 3) and point (4, 6, 10) give (7, 3, 4).
        /// </summary>
        private double[] ToLocal(double[] adLt)
        {
            var vector2x1 = new double[3];
            if (transform != null)
            {
                vector2x1 = GeometryMath.InverseTransformPoint(adLt, transform);
            }
            else
            {
                vector2x1[0] = UnitScale * (adLt[2] - startPoint.GetZ());
                vector2x1[1] = UnitScale * (adLt[0] - startPoint.GetX());
                vector2x1[2] = UnitScale * (adLt[1] - startPoint.GetY());
            }
            return vector2x1;
        }

        /// <summary>
        /// Reads the flat array three values at a time and converts each point the same way as
        /// ToLocal. Values that do not fill a whole point are ignored, and fewer than three values
        /// give an empty list.
        /// </summary>
        private List<RobotPoint> ToLocalPoints(double[] p0D)
        {
            var list = new List<RobotPoint>();
            int pointCount = p0D.GetLength(0);
            pointCount = pointCount / 3;
            if (pointCount > 0)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    RobotPoint item = null;
                    // The test runs per point but gives the same answer for every point, since the
                    // transform is fixed after construction.
                    if (this.transform == null)
                    {
                        item = new RobotPoint(p0D[i * 3 + 2] - this.startPoint.GetZ(), p0D[i * 3] - this.startPoint.GetX(), p0D[i * 3 + 1] - this.startPoint.GetY());
                    }
                    else
                    {
                        var a = new double[3];
                        a[0] = p0D[i * 3];
                        a[1] = p0D[i * 3 + 1];
                        a[2] = p0D[i * 3 + 2];
                        a = GeometryMath.InverseTransformPoint(a, this.transform);
                        item = new RobotPoint(a[0], a[1], a[2]);
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Always uses the start-point conversion, never the transform, then adds pntTransl,
        /// already in local axis order, to each point. Example: start at the origin, point (1, 2,
        /// 3) and translation (0.5, 0, -0.1) give (3.5, 1, 1.9).
        /// </summary>
        private List<RobotPoint> ToTranslatedLocalPoints(double[] p0D, double[] pntTransl)
        {
            var list = new List<RobotPoint>();
            int pointCount = p0D.GetLength(0);
            pointCount = pointCount / 3;
            if (pointCount > 0)
            {
                for (int i = 0; i < pointCount; i++)
                {
                    RobotPoint item = new RobotPoint((p0D[i * 3 + 2] - this.startPoint.GetZ()) + pntTransl[0], (p0D[i * 3] - this.startPoint.GetX()) + pntTransl[1], (p0D[i * 3 + 1] - this.startPoint.GetY()) + pntTransl[2]);
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
