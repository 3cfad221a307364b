/*
 * Turns reinforcement shape data into shape codes and end geometry for the rebar standard chosen
 * when the resolver is built. The constructor stores that standard, and it is the only state; most
 * methods switch on it first, so the same inputs can give different outputs under different
 * standards, and no call order is needed. ResolveShapeCode and the Get...Info methods fill a code
 * string, a hook flag, a segment order array and a two-element sign factor array from fixed
 * tables. ComputeShapeGeometry instead reads a shape's segments and direction vectors, chosen by
 * the shape's numeric code, and reduces them to end angles in degrees, lengths, directions, a bend
 * radius and hook data.
 */
using System;
using App.Levels;
using VectorGeometry;
using RebarEntries;
using RebarModels;
using VectorArrays;


namespace Rebar.Shapes
{
    /// <summary>
    /// Holds nothing beyond the chosen standard. Each table method builds its factors and segment
    /// order arrays afresh on every call, so a caller can keep or change the arrays it gets back
    /// without affecting later calls.
    /// </summary>
    class ReinforcementShapeResolver
    {
        // Constants
        private const double RadToDeg = 57.2957795131;
        // Variables
        private REX.Common.Robot.Reinforcement.eRobotRnfShapeCode shapeCodeStandard;

        /// <summary>
        /// Stores the standard that picks the table branch for every later call. Any enum value is
        /// accepted. Values that no case names fall into the default branch of each table method;
        /// in ComputeShapeGeometry they match no case at all and skip the switch.
        /// </summary>
        public ReinforcementShapeResolver(REX.Common.Robot.Reinforcement.eRobotRnfShapeCode _Code)
        {
            // This is the only assignment to the standard, so it stays fixed for the life of the
            // resolver.
            shapeCodeStandard = _Code;
        }

        /// <summary>
        /// Picks a shape code, segment order and sign factors from the stored standard, the level
        /// and, under ACI_2009 only, the two end angles. An angle pair must match a listed pair
        /// exactly: under ACI_2009 a Loop with startAngle 90 and endAngle 135 matches no branch,
        /// and the outputs keep their initial values. Every path returns true, so a match shows
        /// only in the outputs, for example segmentOrder no longer being null.
        /// </summary>
        public bool ResolveShapeCode(int startAngle, int endAngle, Level2 level, bool isClosed, out string shapeCode, out int hookFlag, out int[] segmentOrder, out double[] factors)
        {
            // Initialize
            hookFlag = 0;
            // These initial values are what a caller gets back when the standard, level or angle
            // pair has no entry: hookFlag 0, an empty code and a null segmentOrder.
            shapeCode = "";
            segmentOrder = null;
            // factors starts as {1, 1}. Branches only ever set an element to -1, so each element
            // ends as 1 or -1. The array is new on every call, so a flip made here never carries
            // into another call.
            factors = new double[2] { 1, 1 };

            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region ACI_2009
                // ACI_2009 is the only standard with its own branch in this method, and the only
                // one whose code depends on the end angles.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009:
                    // Under ACI_2009 only Loop, Low and Medium have entries. Any other level, Link
                    // included, leaves every output at its initial value.
                    switch (level)
                    {
                        case Level2.Loop:
                            // Both angles are compared as exact integers, so each must already be
                            // exactly 0, 90, 135 or 180, with the same value at both ends. Loop
                            // with 0 and 0 gives code 17 and order {0, 1, 2}.
                            if (startAngle == 0 && endAngle == 0)
                            {
                                shapeCode = "17";
                                segmentOrder = new int[3] { 0, 1, 2 };
                            }
                            else if (startAngle == 90 && endAngle == 90)
                            {
                                // A 90-degree pair at both ends gives S6 with the same three-entry
                                // order as the 0/0 case, so only the code differs.
                                shapeCode = "S6";
                                segmentOrder = new int[] { 0, 1, 2 };
                            }
                            else if (startAngle == 135 && endAngle == 135)
                            {
                                // 135/135 and 180/180 both give S3 with the same order and
                                // factors, so the outputs cannot tell these two angle pairs apart.
                                shapeCode = "S3";
                                segmentOrder = new int[] { 0, 1, 2 };
                            }
                            else if (startAngle == 180 && endAngle == 180)
                            {
                                shapeCode = "S3";
                                segmentOrder = new int[] { 0, 1, 2 };
                            }
                            // Leaving Loop without a matched pair keeps segmentOrder null and
                            // factors {1, 1}.
                            break;
                        // Low and Medium share one body. Every matched pair yields the four-entry
                        // order {0, 1, 2, 3}, one entry longer than the Loop orders, and flips
                        // factors[0].
                        case Level2.Low:
                        case Level2.Medium:
                            if (startAngle == 0 && endAngle == 0)
                            {
                                shapeCode = "T2";
                                segmentOrder = new int[] { 0, 1, 2, 3 };
                                // Only the first factor changes sign and factors[1] stays 1.
                                // Trace: Low with 0 and 0 ends as code T2, order {0, 1, 2, 3},
                                // factors {-1, 1}, hookFlag 0.
                                factors[0] = -1;
                            }
                            else if (startAngle == 90 && endAngle == 90)
                            {
                                shapeCode = "T2";
                                segmentOrder = new int[] { 0, 1, 2, 3 };
                                factors[0] = -1;
                            }
                            else if (startAngle == 135 && endAngle == 135)
                            {
                                // 135/135 switches the code from T2 to T1. The order and factors
                                // match the 0 and 90 cases, so the code is the only output that
                                // separates the two angle groups.
                                shapeCode = "T1";
                                segmentOrder = new int[] { 0, 1, 2, 3 };
                                factors[0] = -1;
                            }
                            else if (startAngle == 180 && endAngle == 180)
                            {
                                shapeCode = "T1";
                                segmentOrder = new int[] { 0, 1, 2, 3 };
                                factors[0] = -1;
                            }
                            // hookFlag stays 0 on every ACI_2009 path, matched or not.
                            break;
                    }
                    break;
                #endregion ACI_2009

                #region AASHTO_2010
                // Every standard other than ACI_2009 lands here, BS, NF and ISO included, whatever
                // the region label says. Here the angles play no part and the level alone picks
                // the entry.
                default:
                    switch (level)
                    {
                        case Level2.Loop:
                            // Loop gives 21 with the three-entry order {0, 1, 2}; factors and
                            // hookFlag keep their initial values.
                            shapeCode = "21"; segmentOrder = new int[3] { 0, 1, 2 };
                            break;
                        case Level2.Low:
                        case Level2.Medium:
                            // Low and Medium give 31 with four entries and the same first-factor
                            // flip as under ACI_2009, so factors ends as {-1, 1}.
                            shapeCode = "31"; segmentOrder = new int[] { 0, 1, 2, 3 };
                            factors[0] = -1;
                            break;
                        case Level2.Link:
                            // Link is the only level in this method that sets hookFlag, to 1. Its
                            // order has five entries, {0, 1, 2, 3, 4}, and factors stays {1, 1}.
                            shapeCode = "41"; segmentOrder = new int[] { 0, 1, 2, 3, 4 }; hookFlag = 1;
                            break;
                    }
                    break;
                #endregion AASHTO_2010
            }

            // Reached on every path, unmatched levels and angle pairs included.
            return true;
        }

        /// <summary>
        /// Builds values as {startValue, endValue} and leaves shapeCode empty, whatever the stored
        /// standard. It has a single path, which returns true.
        /// </summary>
        public bool GetEndPointValues(int index, double startValue, double midValue, double endValue, out string shapeCode, out double[] values)
        {
            // Initialize
            shapeCode = "";
            // Example: startValue 2.5 and endValue 4.0 give values {2.5, 4.0}. A new array is
            // built on every call, so the caller owns it.
            values = new double[2] { startValue, endValue };

            // Done
            return true;
        }

        /// <summary>
        /// Under ACI_2009 every output keeps its initial value. Every other standard gets code 00,
        /// a one-entry order and hookFlag 1. factors comes back as {1, 1} in both cases.
        /// </summary>
        public bool GetStraightShapeInfo(int startAngle, int endAngle, out string shapeCode, out int hookFlag, out int[] segmentOrder, out double[] factors)
        {
            // Initialize
            hookFlag = 0;
            // Nothing below touches factors, so {1, 1} is what every caller receives.
            shapeCode = ""; segmentOrder = null; factors = new double[2] { 1, 1 };

            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region ACI_2009
                // No assignment here: shapeCode stays empty, segmentOrder stays null and hookFlag
                // stays 0, so code that reads segmentOrder must handle null under ACI_2009.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009:
                    // Done
                    break;
                #endregion ACI_2009

                #region AASHTO_2010
                // new int[1] holds a single 0, so the order set here is {0}. hookFlag 1 matches
                // the Link entry of ResolveShapeCode.
                default:

                    // Set Code
                    shapeCode = "00"; segmentOrder = new int[1];
                    // Hook flag
                    hookFlag = 1;

                    // Done
                    break;
                #endregion AASHTO_2010
            }

            return true;
        }

        /// <summary>
        /// Both branches give a three-entry order, hookFlag 0 and factors {-1, -1}. They differ
        /// only in the code: 17 under ACI_2009, 21 under any other standard.
        /// </summary>
        public bool GetDefaultShapeInfo(int startAngle, int endAngle, out string shapeCode, out int hookFlag, out int[] segmentOrder, out double[] factors)
        {
            // Initialize
            hookFlag = 0;
            shapeCode = "";
            segmentOrder = null;
            // Both branches below overwrite both factors with -1, so the {1, 1} start never
            // reaches the caller.
            factors = new double[2] { 1, 1 };
            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region ACI_2009
                // Same code and order as the ACI_2009 Loop with 0/0 in ResolveShapeCode, but here
                // both factors flip, giving {-1, -1}.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009: //ACI 2009
                    shapeCode = "17";
                    segmentOrder = new int[3] { 0, 1, 2 };
                    hookFlag = 0;
                    factors[0] = -1;
                    factors[1] = -1;
                    break;
                #endregion
                #region AASHTO_2010
                // Code 21 and the order match the non-ACI Loop entry of ResolveShapeCode. The only
                // difference is factors {-1, -1} instead of {1, 1}.
                default:
                    shapeCode = "21";
                    segmentOrder = new int[3] { 0, 1, 2 };
                    hookFlag = 0;
                    factors[0] = -1;
                    factors[1] = -1;
                    break;
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Same code and order as GetDefaultShapeInfo (17 under ACI_2009, 21 otherwise, order {0,
        /// 1, 2}), but factors stays {1, 1} and hookFlag stays 0.
        /// </summary>
        public bool GetBasicShapeInfo(int startAngle, int endAngle, out string shapeCode, out int hookFlag, out int[] segmentOrder, out double[] factors)
        {
            // Initialize
            hookFlag = 0;
            shapeCode = ""; segmentOrder = null; factors = new double[2] { 1, 1 };

            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region ACI_2009
                // Gives exactly what ResolveShapeCode gives for an ACI_2009 Loop with both angles
                // 0: code 17, order {0, 1, 2}, factors {1, 1}, hookFlag 0.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009:
                    // Set Code
                    shapeCode = "17"; segmentOrder = new int[3] { 0, 1, 2 };
                    hookFlag = 0;
                    break;
                #endregion ACI_2009
                #region AASHTO_2010
                // Gives exactly what ResolveShapeCode's Loop entry gives for any standard other
                // than ACI_2009.
                default:
                    shapeCode = "21"; segmentOrder = new int[3] { 0, 1, 2 };
                    hookFlag = 0;
                    break;
                #endregion AASHTO_2010
            }

            return true;
        }

        /// <summary>
        /// Under ACI_2009 only factors[1] changes, giving {1, -1} with an empty code and a null
        /// order. Any other standard gets code 26, a four-entry order, hookFlag 0 and factors {-1,
        /// -1}.
        /// </summary>
        public bool GetSpecialShapeInfo(int startAngle, int endAngle, out string shapeCode, out int hookFlag, out int[] segmentOrder, out double[] factors)
        {
            // Initialize
            hookFlag = 0;
            shapeCode = ""; segmentOrder = null; factors = new double[2] { 1, 1 };

            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region ACI_2009
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009:
                    // This is the only place in the class that negates factors[1] without also
                    // negating factors[0].
                    factors[1] = -1;
                    break;
                #endregion ACI_2009
                #region AASHTO_2010
                default:
                    // The order has four entries; its first three equal the {0, 1, 2} used by the
                    // three-entry orders elsewhere.
                    shapeCode = "26"; segmentOrder = new int[4] { 0, 1, 2, 110 };
                    hookFlag = 0;
                    factors[0] = -1;
                    factors[1] = -1;
                    break;
                #endregion AASHTO_2010
            }
            return true;
        }

        /// <summary>
        /// BS and every standard other than ACI_2009 get code 11 with a two-entry order and factors
        /// {-1, 1}. ACI_2009 keeps the initial values. After the switch, useSplice overrides
        /// hookFlag with 2 under any standard, ACI_2009 included.
        /// </summary>
        public bool GetBendInfo(int startAngle, int endAngle, bool useSplice, out string shapeCode, out int hookFlag, out int[] segmentOrder, out double[] factors)
        {
            // Initialize
            hookFlag = 0;
            shapeCode = "";
            segmentOrder = null;
            // factors[1] is never changed in this method, so it always comes back as 1.
            factors = new double[2] { 1, 1 };

            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region BS
                // Among the table methods, only this one gives BS its own branch; the others send
                // BS to their default branch.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.BS:
                    // Set Code
                    shapeCode = "11"; segmentOrder = new int[2] { 0, 1 };
                    // Hook flag
                    hookFlag = 0;
                    factors[0] = -1;
                    break;
                #endregion
                #region ACI_2009
                // No assignment: the outputs keep their initial values, and only useSplice below
                // can change hookFlag.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ACI_2009:
                    break;
                #endregion
                #region AASHTO_2010
                // The order is {1, 0}, the reverse of the BS order {0, 1}, while the code and
                // factors match BS. So BS and, for instance, ISO differ here only in segment
                // order.
                default:
                    // Set Code (Loop)
                    shapeCode = "11"; segmentOrder = new int[2] { 1, 0 };
                    // Hook flag
                    hookFlag = 0;
                    factors[0] = -1;
                    break;
                #endregion
            }
            // Checked after the switch so that it wins over any hookFlag a branch set. Example: BS
            // with useSplice true returns code 11, order {0, 1}, factors {-1, 1} and hookFlag 2.
            if (useSplice)
            {
                hookFlag = 2;
            }
            return true;
        }

        /// <summary>
        /// Reads the end geometry of a shape under NF, BS or ISO; the shape's numeric code picks
        /// which outputs are filled. Some codes set only the bend radius. Others also fill the
        /// start end from Segments[0] and Segments[1], and some fill the end from the last segment.
        /// Angles are radians times RadToDeg cast to int, and directions are copied from the
        /// shape's Y or Z vector, sometimes negated. False comes back only for an unlisted code
        /// under those three standards.
        /// </summary>
        public bool ComputeShapeGeometry(RebarShapeBuilder shape, out int startAngle, out int endAngle, out double startLength, out double endLength, out double bendRadius, out double[] startDirection, out double[] endDirection, out int hookType, out bool reversed)
        {
            // Initialize
            VectorMath vectorGeometry = new VectorMath(); VectorArrayMath arrayMath = new VectorArrayMath();
            hookType = 0;
            // Every output starts at zero, and both directions start as new three-element zero
            // arrays, so a branch that fills only bendRadius returns zeros for angles, lengths and
            // directions. These assignments also cover the early return false in each default
            // case, where C# requires every out parameter to be set.
            startAngle = 0; endAngle = 0; startLength = 0; endLength = 0; bendRadius = 0; startDirection = new double[3]; endDirection = new double[3];
            // reversed changes only in branches that set it. It stays false for standards other
            // than NF, BS and ISO, which match no case of the switch.
            reversed = false;

            // Switch Rebar Code
            switch (shapeCodeStandard)
            {
                #region NF
                // NF lists its codes one case at a time, even where the bodies repeat; the ISO
                // section below groups many of the same numbers under shared bodies.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.NF:
                    // The explicit cast throws InvalidCastException unless shape is a RebarGroup,
                    // so under NF, BS and ISO only RebarGroup instances can be handled.
                    switch (((RebarGroup)shape).GetShapeCode())
                    {
                        // Start-end pattern: hookType 1, startAngle and bendRadius from
                        // Segments[1], startLength from Segments[0], startDirection from the
                        // shape's Z vector. The end outputs stay zero, and the shape needs at
                        // least two segments. Example: an angle of 1.5708 radians becomes
                        // (int)(1.5708 × 57.2957795131) = (int)90.0002 = 90.
                        case 101:       // Loop
                            {
                                hookType = 1;
                                // The cast to int truncates toward zero, so a product of 89.9999
                                // becomes 89, not 90, and -89.9 becomes -89.
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                // GetDirectionZVector is called once per component, and the three
                                // values are packed into a new array before Normalize.
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 102 and 103 repeat the Loop body line for line, so all three codes give
                        // identical outputs for the same shape.
                        case 102:        // Half Loop
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 103:        // Hook
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // Bend-only pattern: hookType and the bend radius from Segments[1], with
                        // angles, lengths and directions left at zero. Segments[1] is still read,
                        // so these shapes also need two segments.
                        case 104:        // Bend
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 105:        // Kink
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // Free Turn also repeats the start-end body; only the case label sets it
                        // apart from 101.
                        case 120:        // Free Turn
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 200 reads both ends: the start from Segments[0] and Segments[1], the end
                        // from the last segment, with both directions taken from the Z vector.
                        case 200:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                // The end reads the last segment through Segments.Count - 1. With
                                // exactly two segments that is Segments[1], the same segment that
                                // gives startAngle and bendRadius, so startAngle and endAngle come
                                // out equal.
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                // endDirection receives the same array object as startDirection,
                                // not a copy, so a change to an element of one output shows in the
                                // other.
                                endDirection = startDirection;
                            }
                            break;
                        case 201:
                        // 201, 202 and 203 share one body. Unlike 200, endDirection is built as
                        // its own array from the Z vector, so the two directions are equal in
                        // value but independent.
                        case 202:                 // Anchor Hook
                        case 203:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 220 has the same body as 201 to 203: both ends filled, each direction
                        // its own normalized copy of the Z vector.
                        case 220:        // Closed Stirrup
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 221 and 222 take only the bend radius, although the 220 above, also
                        // labelled closed stirrup, fills both ends.
                        case 221:       // Closed Stirrup
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 222:       // Box
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 223 and 224 use the start-end body, so their end outputs stay zero.
                        case 223:       // Side Attachment Bar
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 224:       // Camber bar
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 233 and 234 use the bend-only body with hookType 1.
                        case 233:       // Stepped rebar
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 234:       // Custom top level ribbed rebar
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // Bent leg sets reversed to false, the value it already held. The end
                        // direction is the Z vector negated, so it points opposite the start
                        // direction.
                        case 300:       // Bent leg
                            {
                                hookType = 1;
                                reversed = false;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                // Each component is negated before Normalize; for a Z vector of
                                // (0, 0, 1) the end direction becomes (0, 0, -1).
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 326 is bend-only with hookType 1.
                        case 326:       // Outrigger Chair Rebar
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 329:
                            {
                                // 329 sets hookType to 0 and fills the end angle, end length,
                                // start length and the Z vector as endDirection. startAngle stays
                                // 0 and startDirection stays the zero array.
                                hookType = 0;
                                bendRadius = shape.Segments[1].GetRadius();
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                startLength = shape.Segments[0].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                            }
                            break;
                        case 330:
                        case 331:
                        case 334:
                            {
                                // 330, 331 and 334 share the bend-only body with hookType 3.
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 332 and 426 are bend-only with hookType 1, while 421, 422, 428 and 429
                        // below use hookType 2.
                        case 332:
                        case 426:
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 333:
                            {
                                // 333 leaves hookType at its initial 0 and sets only the bend
                                // radius.
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 335:
                            {
                                // 335, like 6210 and 6211 further down, is bend-only with hookType
                                // 4.
                                hookType = 4;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 400:
                        case 420:		// SMA Link
                            {
                                // 400 and 420 take the start from the Y vector and the end from
                                // its negation, so the two ends point opposite each other along
                                // the shape's Y axis; hookType is 2 and reversed stays false.
                                hookType = 2;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 421, 422, 428, 429 and 430 each set hookType 2 and read only the bend
                        // radius.
                        case 421:		// Type R2 Link
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 422:		// Mechanical Head
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 4240 sets only the bend radius and leaves hookType 0, while 4241 below
                        // sets hookType 1.
                        case 4240:		// Mech head forming angle
                            {
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 4241:		// Mech head forming control point
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 428:		// SMA Head
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 429:       // Type R2 Head
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 430:		// Standard Start Bar
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 500:		// Bar Bundled
                            {
                                hookType = 2;
                                // reversed is true for 500 and for 520, 521, 522 and 524 below.
                                // All five take the start from the Y vector and the end from the
                                // negated Z vector, so the two ends lie on different axes.
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 520:		// Cable
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 521:		// Compact Strand
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 522:		// Ribbed Strand
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 524:		// Sixwire Strand
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 525, 526 and 527 are bend-only with hookType 2.
                        case 525:		// Structural steel angle
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 526:		// Structural steel C
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 527:		// Structural steel zed
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 528:		// Structural steel flat
                            {
                                // 528 takes the start from the negated Y vector and the end from
                                // the Z vector, and leaves reversed false.
                                hookType = 2;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 529:		// Structural steel I-Beam
                            {
                                hookType = 2;
                                // 529 has the same negated-Y start and positive-Z end as 528 but
                                // sets reversed to true.
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 533:		// Transverse loops
                            {
                                // 533 fills only the end side and the bend radius: endAngle and
                                // endLength from the last segment, endDirection from the Z vector.
                                // Every start output stays zero.
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 534:		// Four-sided links
                            {
                                // 534 and 535 fill both ends from the Z vector but set hookType 0,
                                // while the other NF codes with the same two-ended Z geometry (200
                                // to 203, 220, 624) use 1.
                                hookType = 0;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 535:		// Four-sided links bent until
                            {
                                hookType = 0;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 621 is bend-only with hookType 3, the same as 330, 331 and 334.
                        case 621:       // Link anchor
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 624 fills both ends with separate copies of the Z vector and hookType 1,
                        // the same body as 220.
                        case 624:       // Full link
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 720:       // Spiral bar
                            {
                                // Spiral bar: hookType 4, start from the negated Y vector, end
                                // from the negated Z vector. 7200 below repeats this body exactly.
                                hookType = 4;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 0 and 800 set nothing and still count as handled: the method returns
                        // true with every output at its initial value, whereas an unlisted code
                        // returns false.
                        case 0:
                        case 800:		// None
                            {
                                // Follow through
                            }
                            break;
                        // 2210 is bend-only with hookType 1, like 221.
                        case 2210:		//closed stirrup tied
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 5340 sets hookType 0 and reads only the bend radius, while 534 and 535
                        // also fill both ends.
                        case 5340:		//four sided links bent
                            {
                                hookType = 0;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 6210 and 6211 have identical bend-only bodies with hookType 4.
                        case 6210:		//link anchor chair
                            {
                                hookType = 4;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 6211:		//link anchor chair
                            {
                                hookType = 4;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // Same directions and hookType 4 as 720, so the two codes give identical
                        // outputs for the same shape.
                        case 7200:		//link tied
                            {
                                hookType = 4;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 8001 and 8002 take both ends from the negated Y vector, so the two
                        // directions are equal in value; hookType is 1.
                        case 8001:		//finishing bar
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 8002:		//finishing bar
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 21000 sets only the bend radius and leaves hookType 0; every other
                        // lifting code sets a hook type.
                        case 21000:           // lifting loop
                            {
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 21104 and 21105 are bend-only with hookType 1; 21120 below adds the
                        // start-end outputs.
                        case 21104:		//lifting hook
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21105:		//lifting hook
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21120:		//lifting hook
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 21202, 21221 and 21222 are bend-only with hookType 1, while 21220, 21223
                        // and 21224 also fill the start end from the Z vector.
                        case 21202:		//pass through hook cross piece
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21220:		//pass through hook
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 21221:		//pass through hook stick with vertical cross pose
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21222:		//pass through hook cross with vertical stick
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21223:		//pass through hook stick with horizontal cross 
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 21224:		//pass through hook cross with horizontal stick
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 22000 uses hookType 2, where 21000 leaves it at 0.
                        case 22000:		//lifting loop
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 22104, 22105, 22202, 22221 and 22222 are bend-only with hookType 3;
                        // 22120, 22220, 22223 and 22224 use the start-end body with hookType 1.
                        case 22104:		//lifting loop
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22105:		//lifting loop
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22120:		//lifting loop
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 22202:		//pass through lifting loop cross piece
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22220:		//pass through lifting loop
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 22221:		//pass through lifting loop cross stick with vertical cross pose
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22222:		//pass through lifting loop cross with vertical stick
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22223:		//pass through lifting loop stick with horizontal cross
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 22224:		//pass through lifting loop crostick with horizontal stick
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // Every 23xxx code here is bend-only with hookType 1, and every 24xxx code
                        // below is bend-only with hookType 3. Neither group reads angles, lengths
                        // or directions.
                        case 23104:		//custom hook
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23105:		//custom hook
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23120:		//custom hook
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23202:		//pass through custom hook cross piece
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23220:		//pass through custom lifting loop
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23221:		//pass through custom lifting loop stick with vertical cross pose
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23222:		//pass through custom lifting loop cross with vertical stick
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23223:		//pass through custom lifting loop stick with horizontal cross
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 23224:		//pass through cutom lifting loop cross with horizontal stick
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24104:		//wire based custom hook
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24105:		//wire based custom hook
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24120:		//wire based custom hook
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24202:		//pass through wire based custom hook cross piece
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24220:	//pass through wire based custom hook 
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24221:	//pass through wire based custom hook stick with vertical cross pose
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24222:	//pass through wire based custom hook cross with vertical stick
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24223:	//pass through wire based custom hook stick with horizontal cross
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24224:	//pass through wire based custom hook cross with horizontal stick
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        default:
                            {
                                // An NF code not listed returns false at once and skips the radius
                                // offset and angle fix-up; the out parameters still hold their
                                // initial values.
                                return false;
                            }
                    }
                    // Matched NF codes continue to the shared radius offset and angle fix-up after
                    // the switch.
                    break;
                #endregion NF
                #region BS
                // BS has its own table. Numbers that also appear under NF may get a different body
                // here: 430 gets hookType 1 under BS and 2 under NF.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.BS:
                    switch (((RebarGroup)shape).GetShapeCode())
                    {
                        case 20:        // free bar
                        // 20 and 9930 share an empty body, so, like NF 0 and 800, they return true
                        // with every output at its initial value.
                        case 9930:
                            {
                            }
                            break;
                        // 32, 34, 39 and 85 use the start-end body with the Z vector and hookType
                        // 1.
                        case 32:        // half links
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 33 fills both ends with separate Z-vector copies and hookType 1, like NF
                        // 220.
                        case 33:        // bend bars
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 34:        //bend hairpin
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 35:        // cranked bars
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                // As with NF 200, endDirection shares the startDirection array
                                // instead of holding a copy.
                                endDirection = startDirection;
                            }
                            break;
                        // 37 and 38 are bend-only with hookType 1.
                        case 37:        //anchor bend cranked
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 38:        //anchor bent
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 39:        // link anchor 90
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 43 sets only the bend radius and leaves hookType 0.
                        case 43:        //lifting loop
                            {
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 52:
                        case 53:
                        case 55:
                            {
                                // 52, 53 and 55 share the bend-only body with hookType 2.
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 60:
                            {
                                // 60 follows the NF 500 pattern: reversed true, start from the Y
                                // vector, end from the negated Z vector, hookType 2.
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 72 matches NF 400: start from the Y vector, end from its negation,
                        // hookType 2, reversed left false.
                        case 72:        // crack inductors
                            {
                                hookType = 2;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 73:        // mid-span reinf of cont. web
                            {
                                hookType = 2;
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                // 73 fills only the end side, from the negated Y vector, and reads
                                // no bend radius. bendRadius stays 0, so the diameter offset after
                                // the switch is skipped, and only the last segment is read.
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                            }
                            break;
                        // 74 fills both ends from separate Z-vector copies with hookType 2, while
                        // 33 uses hookType 1 for the same geometry.
                        case 74:        // mid-span reinf of cont. web
                            {
                                hookType = 2;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 81 takes the end from the negated Z vector, like NF 300 Bent leg, and
                        // sets reversed to false.
                        case 81:        //single stirrup
                            {
                                hookType = 1;
                                reversed = false;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                            }
                            break;
                        case 85:        //stirrup open
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 430 is bend-only with hookType 1 under BS.
                        case 430:
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 9900 and 9901 have identical bodies: both ends from the Z vector with
                        // hookType 0, like NF 534.
                        case 9900:    //custom bar
                            {
                                hookType = 0;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 9901:    //custom bar 2
                            {
                                hookType = 0;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 9910, 9911, 9913 and 9920 are bend-only with hookType 2.
                        case 9910:
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 9911:    // head type 1
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 9912 and 9921 repeat the body of 60: reversed true, start from the Y
                        // vector, end from the negated Z vector, hookType 2.
                        case 9912:    // head type 2
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 9913:    //head type 3
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 9920:		// bar with head
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 9921:		// bars w Head 40mm
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 9931 and 9932 take both ends from the negated Y vector with hookType 1,
                        // like NF 8001.
                        case 9931:     // four sided loop
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 9932:     // four sided loop
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 9950 and 9951 use hookType 4 with a negated-Y start and a negated-Z end,
                        // the same directions as NF 720.
                        case 9950:     // four sided open loop
                            {
                                hookType = 4;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        case 9951:     // four sided open loop
                            {
                                hookType = 4;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 9960, 9961 and 9962 are bend-only with hookType 1.
                        case 9960:    // anchor 4-sided loop with bend
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 9961:    // anchor 4-sided loop with half circle
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 9962:    // anchor 4-sided with plate
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // From here the lifting codes share bodies in groups. Membership and
                        // bodies match the NF entries code for code, and 21000 again leaves
                        // hookType 0.
                        case 21000:     // LIFTING: lifting loop
                            {
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21104:     // LIFTING: lifting hook
                        case 21105:
                        case 21202:     // LIFTING: pass through hook cross piece
                        case 21221:
                        case 21222:
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // These four lifting codes fill the start end from the Z vector with
                        // hookType 1, the same body NF gives each of them.
                        case 21120:     // LIFTING: lifting hook
                        case 21220:     // LIFTING: pass through hook
                        case 21223:
                        case 21224:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // 22000 uses hookType 2 with only the bend radius, as under NF.
                        case 22000:     // LIFTING: lifting loop
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // These five codes share the bend-only body with hookType 3.
                        case 22104:     // LIFTING: lifting loop
                        case 22105:
                        case 22202:     // LIFTING: pass through lifting loop cross piece
                        case 22221:
                        case 22222:
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22120:     // LIFTING: lifting loop
                        case 22220:     // LIFTING: pass through lifting loop
                        case 22223:
                        case 22224:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // Every 23xxx custom hook code is bend-only with hookType 1.
                        case 23104:     // LIFTING: custom hook
                        case 23105:
                        case 23120:
                        case 23202:
                        case 23220:
                        case 23221:
                        case 23222:
                        case 23223:
                        case 23224:
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // Every 24xxx wire based code is bend-only with hookType 3.
                        case 24104:     // LIFTING: wire based custom hook
                        case 24105:
                        case 24120:
                        case 24202:
                        case 24220:
                        case 24221:
                        case 24222:
                        case 24223:
                        case 24224:
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        default:
                            {
                                // An unlisted BS code returns false with the initial out values.
                                return false;
                            }
                    }

                    break;
                #endregion
                #region ISO
                // ISO reuses NF numbers but merges them into grouped cases, and some merged bodies
                // differ from NF. Codes such as 102, 200 and 400 are not listed here, so under ISO
                // they return false.
                case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.ISO:
                    switch (((RebarGroup)shape).GetShapeCode())
                    {
                        // 0 and 800 return true with every output at its initial value, as under
                        // NF.
                        case 0:
                        case 800:		// None
                            {
                            }
                            break;
                        // 101, 120, 223 and 224 share the start-end body, exactly as each has it
                        // under NF.
                        case 101:       // Loop
                        case 120:       // Free Turn
                        case 223:       // Side Attachment Bar
                        case 224:       // Camber bar
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        // This group matches NF for 104, 105, 221, 222, 2210 and 4241. 202 and 624
                        // fill both ends under NF but get only hookType 1 and the bend radius
                        // here.
                        case 104:       // Bend
                        case 105:       // Kink
                        case 202:       // Anchor Hook
                        case 221:
                        case 222:       // Box
                        case 2210:
                        case 4241:
                        case 624:       // Full link
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 220 fills both ends with separate Z-vector copies and hookType 1, as
                        // under NF.
                        case 220:       // Closed Stirrup
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 300 takes the start from the Z vector and the end from its negation,
                        // with reversed set to false.
                        case 300:       // Bent leg
                            {
                                hookType = 1;
                                reversed = false;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                            }
                            break;
                        // 420 stands alone here; 400, which shares this body under NF, is not
                        // listed under ISO.
                        case 420:		// SMA Link
                            {
                                hookType = 2;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 430 gets hookType 2 here, as under NF, where BS gives it 1.
                        case 421:		// Type R2 Link
                        case 422:		// Mechanical Head
                        case 429:       // Type R2 Head
                        case 430:		// Standard Start Bar
                        case 525:		// Structural steel angle
                        case 526:		// Structural steel C
                        case 527:		// Structural steel zed
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 4240 sets only the bend radius and leaves hookType 0.
                        case 4240:		// Mech head forming angle
                            {
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 428:		// SMA Head
                            {
                                hookType = 2;
                                // Under ISO, 428 fills only the end side, from the negated Y
                                // vector, and reads no bend radius, so bendRadius stays 0; under
                                // NF it is bend-only.
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // All five codes get reversed true, a start from the Y vector and an end
                        // from the negated Z vector, as under NF.
                        case 500:		// Bar Bundled
                        case 520:		// Cable
                        case 521:		// Compact Strand
                        case 522:		// Ribbed Strand
                        case 524:		// Sixwire Strand
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionYVector().GetX(), shape.GetDirectionYVector().GetY(), shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 528 takes the start from the negated Y vector and the end from the Z
                        // vector, with reversed false.
                        case 528:		// Structural steel flat
                            {
                                hookType = 2;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 529 has the same directions as 528 but sets reversed to true.
                        case 529:		// Structural steel I-Beam
                            {
                                hookType = 2;
                                reversed = true;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 533 fills only the end side and the bend radius, as under NF.
                        case 533:		// Transverse loops
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 534 and 535 fill both ends from the Z vector with hookType 0.
                        case 534:		// Four-sided links
                        case 535:		// Four-sided links bent until
                            {
                                hookType = 0;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 5340 is bend-only with hookType 0.
                        case 5340:		//four sided links bent
                            {
                                hookType = 0;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 621 is bend-only with hookType 3.
                        case 621:       // Link anchor
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 6210 and 6211 are bend-only with hookType 4.
                        case 6210:		//link anchor chair
                        case 6211:
                            {
                                hookType = 4;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        // 720 and 7200 share the negated-Y start, the negated-Z end and hookType
                        // 4.
                        case 720:       // Spiral bar
                        case 7200:		//link tied
                            {
                                hookType = 4;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionZVector().GetX(), -shape.GetDirectionZVector().GetY(), -shape.GetDirectionZVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // 8001 and 8002 take both ends from the negated Y vector with hookType 1.
                        case 8001:		//finishing bar
                        case 8002:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                                endAngle = (int)(shape.Segments[shape.Segments.Count - 1].GetAngle() * RadToDeg);
                                endLength = shape.Segments[shape.Segments.Count - 1].GetLength();
                                endDirection = new double[] { -shape.GetDirectionYVector().GetX(), -shape.GetDirectionYVector().GetY(), -shape.GetDirectionYVector().GetZ() };
                                endDirection = vectorGeometry.Normalize(endDirection);
                            }
                            break;
                        // From here to the default, the lifting groups have the same membership
                        // and bodies as in the BS section.
                        case 21000:     // LIFTING: lifting loop
                            {
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21104:     // LIFTING: lifting hook
                        case 21105:
                        case 21202:     // LIFTING: pass through hook cross piece
                        case 21221:
                        case 21222:
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 21120:     // LIFTING: lifting hook
                        case 21220:     // LIFTING: pass through hook
                        case 21223:
                        case 21224:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 22000:     // LIFTING: lifting loop
                            {
                                hookType = 2;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22104:     // LIFTING: lifting loop
                        case 22105:
                        case 22202:     // LIFTING: pass through lifting loop cross piece
                        case 22221:
                        case 22222:
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 22120:     // LIFTING: lifting loop
                        case 22220:     // LIFTING: pass through lifting loop
                        case 22223:
                        case 22224:
                            {
                                hookType = 1;
                                startAngle = (int)(shape.Segments[1].GetAngle() * RadToDeg);
                                bendRadius = shape.Segments[1].GetRadius();
                                startLength = shape.Segments[0].GetLength();
                                startDirection = new double[] { shape.GetDirectionZVector().GetX(), shape.GetDirectionZVector().GetY(), shape.GetDirectionZVector().GetZ() };
                                startDirection = vectorGeometry.Normalize(startDirection);
                            }
                            break;
                        case 23104:     // LIFTING: custom hook
                        case 23105:
                        case 23120:
                        case 23202:
                        case 23220:
                        case 23221:
                        case 23222:
                        case 23223:
                        case 23224:
                            {
                                hookType = 1;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        case 24104:     // LIFTING: wire based custom hook
                        case 24105:
                        case 24120:
                        case 24202:
                        case 24220:
                        case 24221:
                        case 24222:
                        case 24223:
                        case 24224:
                            {
                                hookType = 3;
                                bendRadius = shape.Segments[1].GetRadius();
                            }
                            break;
                        default:
                            {
                                // An unlisted ISO code returns false with the initial out values.
                                return false;
                            }
                    }
                    break;
                #endregion ISO
            }

            // Apply Offsets
            if (bendRadius > 0)
            {
                // Runs for every standard that gets past the switch, the unlisted ones included.
                // The radius is reduced by the bar diameter only when positive: radius 40 and
                // diameter 12 give 28, while 0 stays 0 and GetDiameter is not called. A radius
                // below the diameter gives a negative result, for example 10 - 12 = -2, which is
                // returned as it is.
                bendRadius = bendRadius - shape.GetDiameter();
            }
            // Angles should be positive
            if (startAngle < 0)
            {
                // Angles are reported as magnitudes: a Segments[1] angle of -π/2 radians becomes
                // -90 and is returned as 90. The direction arrays are not flipped to match.
                startAngle = Math.Abs(startAngle);
            }
            // The same fix-up for the end angle, applied after truncation, so a product of -89.9
            // first becomes -89 and then 89.
            if (endAngle < 0)
            {
                endAngle = Math.Abs(endAngle);
            }
            // Done
            return true;
        }
    }
}
