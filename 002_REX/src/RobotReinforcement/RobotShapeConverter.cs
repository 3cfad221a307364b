/*
 * Translates rebar shape families and individual rebar bends into shape descriptors for one
 * shape-code standard, which is chosen once in the constructor and selects a branch in every
 * method. The Get...Shape methods return a shape code string, an integer shape type, a segment
 * order array and a two-entry sign factor array, each picked by the standard and, for stirrups, by
 * the closure mode and hook angles. GetShapeParameters reads a RebarModel and returns bend angles
 * in whole degrees, end lengths, a bend radius reduced by the bar diameter, end direction vectors,
 * a hook mode and a reversed flag, chosen by the bar's shape number. No call order is required
 * after construction, and the only state shared between calls is the fixed standard.
 */
using System;
using Autodesk.Revit.DB;
using RMS = REX.Common.Robot.Reinforcement;

namespace RobotReinforcement
{
    /// <summary>
    /// Holds no per-call state: every output array is allocated fresh on each call, so a caller may
    /// change the returned arrays without affecting later results from the same instance.
    /// </summary>
    internal class RobotShapeConverter
    {
        /// <summary>
        /// Radians-to-degrees factor, written slightly above 180/π. An angle of exactly π/2
        /// (1.5707963267948966) gives 90.0000000000278, which the (int) casts below truncate to 90.
        /// An input a hair below π/2 would truncate to 89, because the casts truncate toward zero
        /// and do not round.
        /// </summary>
        private const double RadToDeg = 57.2957795131;

        /// <summary>
        /// Standard that selects the branch in every method. It is assigned only in the
        /// constructor, so an instance keeps one standard for its whole life.
        /// </summary>
        private RMS.eRobotRnfShapeCode shapeStandard;

        /// <summary>
        /// The standard passed here fixes every later mapping. A value that no method names
        /// explicitly falls into each method's default branch.
        /// </summary>
        public RobotShapeConverter(RMS.eRobotRnfShapeCode _Code)
        {
            shapeStandard = _Code;
        }

        /// <summary>
        /// Maps a stirrup to a shape code. The ACI_2009 branch depends on the closure mode and an
        /// exact match of both hook angles in degrees. Every other standard depends only on the
        /// mode. The result is always true, so an empty shapeCode together with a null segmentOrder
        /// is how the caller learns that nothing matched.
        /// </summary>
        public bool GetStirrupShape(int startAngle, int endAngle,
            ClosureMode mode, bool flag,
            out string shapeCode, out int shapeType, out int[] segmentOrder, out double[] factors)
        {
            // These defaults are what the caller receives for any combination that no branch below
            // handles: type 0, empty code, null order and factors of one.
            shapeType = 0;
            shapeCode = "";
            segmentOrder = null;
            // Factors start at +1 and are only ever flipped to -1 here, and only factors[0], for
            // the lapped modes.
            factors = new double[2] { 1.0, 1.0 };

            switch (shapeStandard)
            {
                // Under ACI_2009 the start and end angles must be equal and must be exactly 0, 90,
                // 135 or 180. A pair such as 90/135 matches none of the tests and leaves the
                // defaults in place.
                case RMS.eRobotRnfShapeCode.ACI_2009:
                    switch (mode)
                    {
                        // Open stirrups use three segments in their natural order. Only the code
                        // depends on the angle pair, for example 90/90 gives "S6".
                        case ClosureMode.Open:
                            if (startAngle == 0 && endAngle == 0)
                            {
                                shapeCode = "17"; segmentOrder = new int[3] { 0, 1, 2 };
                            }
                            else if (startAngle == 90 && endAngle == 90)
                            {
                                shapeCode = "S6"; segmentOrder = new int[3] { 0, 1, 2 };
                            }
                            else if (startAngle == 135 && endAngle == 135)
                            {
                                shapeCode = "S3"; segmentOrder = new int[3] { 0, 1, 2 };
                            }
                            else if (startAngle == 180 && endAngle == 180)
                            {
                                shapeCode = "S3"; segmentOrder = new int[3] { 0, 1, 2 };
                            }
                            // Returns true even when no angle test matched. The caller then gets
                            // an empty code and a null order.
                            return true;
                        // Both lapped modes take the same branch, so the code does not show which
                        // end carries the lap.
                        case ClosureMode.LappedStart:
                        case ClosureMode.LappedEnd:
                            // Lapped stirrups have four segments. 0/0 and 90/90 share "T2", while
                            // 135/135 and 180/180 share "T1".
                            if (startAngle == 0 && endAngle == 0)
                            {
                                shapeCode = "T2"; segmentOrder = new int[4] { 0, 1, 2, 3 };
                                // The first factor is negated for every matched lapped pair. An
                                // unmatched pair keeps both factors at +1.
                                factors[0] = -1.00;
                            }
                            else if (startAngle == 90 && endAngle == 90)
                            {
                                shapeCode = "T2"; segmentOrder = new int[4] { 0, 1, 2, 3 };
                                factors[0] = -1.00;
                            }
                            else if (startAngle == 135 && endAngle == 135)
                            {
                                shapeCode = "T1"; segmentOrder = new int[4] { 0, 1, 2, 3 };
                                factors[0] = -1.00;
                            }
                            else if (startAngle == 180 && endAngle == 180)
                            {
                                shapeCode = "T1"; segmentOrder = new int[4] { 0, 1, 2, 3 };
                                factors[0] = -1.00;
                            }
                            return true;
                        // Closed mode, and any other mode, has no ACI_2009 mapping. It exits
                        // through this break and the outer break, and returns true with the
                        // defaults.
                        default:
                            break;
                    }
                    break;
                // Every standard other than ACI_2009 ignores the angles and picks a fixed code per
                // closure mode. An unlisted mode leaves the defaults.
                default:
                    switch (mode)
                    {
                        case ClosureMode.Open:
                            // Open stirrups outside ACI_2009 are always "21" with three segments,
                            // whatever their hook angles.
                            shapeCode = "21"; segmentOrder = new int[3] { 0, 1, 2 };
                            break;
                        case ClosureMode.LappedStart:
                        case ClosureMode.LappedEnd:
                            // Lapped stirrups are "31" with four segments, and the first factor is
                            // negated as in the ACI_2009 lapped branch.
                            shapeCode = "31"; segmentOrder = new int[4] { 0, 1, 2, 3 };
                            factors[0] = -1.00;
                            break;
                        case ClosureMode.Closed:
                            // Closed stirrups are the only case in this method that uses five
                            // segments and sets shapeType to 1.
                            shapeCode = "41"; segmentOrder = new int[5] { 0, 1, 2, 3, 4 };
                            shapeType = 1;
                            break;
                        default:
                            break;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty shape code and copies the first and last values into a new two-entry
        /// array in that order, for every standard.
        /// </summary>
        public bool GetParameterShape(int angle, double first, double middle, double last, out string shapeCode, out double[] values)
        {
            shapeCode = "";
            // values[0] is first and values[1] is last. Callers index the array by that position.
            values = new double[2] { first, last };
            return true;
        }

        /// <summary>
        /// Maps a straight bar. The only inputs that matter are the standard: ACI_2009 returns the
        /// empty defaults and every other standard returns "00" with one segment.
        /// </summary>
        public bool GetStraightShape(int startAngle, int endAngle, out string shapeCode, out int shapeType, out int[] segmentOrder, out double[] factors)
        {
            shapeType = 0; shapeCode = ""; segmentOrder = null;
            factors = new double[2] { 1.00, 1.00 };

            switch (shapeStandard)
            {
                case RMS.eRobotRnfShapeCode.ACI_2009:
                    // ACI_2009 leaves code, order and type at their defaults, so the caller gets
                    // an empty code and a null order alongside true.
                    break;
                default:
                    // The one-entry segment order {0} and shapeType 1 go with the "00" code in the
                    // non-ACI branch.
                    shapeCode = "00";
                    segmentOrder = new int[1] { 0 };
                    shapeType = 1;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Maps a reversed U bar to the same codes and three-segment order as GetUShape. The
        /// difference is that both factors are set to -1, which lets one code serve both
        /// orientations.
        /// </summary>
        public bool GetReversedUShape(int startAngle, int endAngle,
            out string shapeCode, out int shapeType, out int[] segmentOrder, out double[] factors)
        {
            shapeType = 0; shapeCode = ""; segmentOrder = null;
            factors = new double[2] { 1.00, 1.00 };

            switch (shapeStandard)
            {
                case RMS.eRobotRnfShapeCode.ACI_2009:
                    shapeCode = "17";
                    segmentOrder = new int[3] { 0, 1, 2 };
                    shapeType = 0;
                    // Both sign factors flip together under ACI_2009 and under every other
                    // standard alike.
                    factors[0] = -1.00;
                    factors[1] = -1.00;
                    break;
                // BS sits on the default label, so BS and every other non-ACI standard share "21".
                case RMS.eRobotRnfShapeCode.BS:
                default:
                    shapeCode = "21";
                    segmentOrder = new int[3] { 0, 1, 2 };
                    shapeType = 0;
                    factors[0] = -1.00;
                    factors[1] = -1.00;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Same code and segment order as GetReversedUShape for each standard, but both factors
        /// stay at +1. The angles are not consulted.
        /// </summary>
        public bool GetUShape(int startAngle, int endAngle,
            out string shapeCode, out int shapeType, out int[] segmentOrder, out double[] factors)
        {
            shapeType = 0; shapeCode = ""; segmentOrder = null;
            factors = new double[2] { 1.00, 1.00 };

            switch (shapeStandard)
            {
                case RMS.eRobotRnfShapeCode.ACI_2009:
                    shapeCode = "17";
                    segmentOrder = new int[3] { 0, 1, 2 };
                    shapeType = 0;
                    break;
                // BS and all other non-ACI standards share "21" with three segments in natural
                // order.
                case RMS.eRobotRnfShapeCode.BS:
                default:
                    shapeCode = "21";
                    segmentOrder = new int[3] { 0, 1, 2 };
                    shapeType = 0;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Maps a cranked bar. ACI_2009 sets only the second factor and leaves the code empty and
        /// the order null. Other standards get "26" with both factors negated.
        /// </summary>
        public bool GetCrankedShape(int startAngle, int endAngle,
            out string shapeCode, out int shapeType, out int[] segmentOrder, out double[] factors)
        {
            shapeType = 0; shapeCode = ""; segmentOrder = null;
            factors = new double[2] { 1.00, 1.00 };

            switch (shapeStandard)
            {
                case RMS.eRobotRnfShapeCode.ACI_2009:
                    // This is the only branch in the class that negates factors[1] without also
                    // negating factors[0].
                    factors[1] = -1.00;
                    break;
                default:
                    shapeCode = "26";
                    // The order has four entries and the last one is 110, not 3. Any caller that
                    // uses these entries as indices into a segment list must handle that value.
                    segmentOrder = new int[4] { 0, 1, 2, 110 };
                    shapeType = 0;
                    factors[0] = -1.00;
                    factors[1] = -1.00;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Maps an L bar. BS and the default standards both return "11" but with opposite segment
        /// orders, ACI_2009 returns empty defaults, and a hooked bar forces shapeType 2 under any
        /// standard.
        /// </summary>
        public bool GetLShape(int startAngle, int endAngle, bool hooked,
            out string shapeCode, out int shapeType, out int[] segmentOrder, out double[] factors)
        {
            shapeType = 0; shapeCode = ""; segmentOrder = null;
            factors = new double[2] { 1.00, 1.00 };

            switch (shapeStandard)
            {
                // BS keeps the segments in natural order {0, 1} and negates the first factor.
                case RMS.eRobotRnfShapeCode.BS:
                    shapeCode = "11";
                    segmentOrder = new int[2] { 0, 1 };
                    shapeType = 0;
                    factors[0] = -1.00;
                    break;
                case RMS.eRobotRnfShapeCode.ACI_2009:
                    break;
                default:
                    shapeCode = "11";
                    // Non-BS, non-ACI standards reverse the order to {1, 0}. The negated
                    // factors[0] then applies to a bar whose segment listing starts from the other
                    // end.
                    segmentOrder = new int[2] { 1, 0 };
                    shapeType = 0;
                    factors[0] = -1.0;
                    break;
            }
            // Runs after the switch, so it overrides shapeType even under ACI_2009, where the code
            // is still empty. A hooked ACI_2009 L bar therefore returns "" with type 2.
            if (hooked) shapeType = 2;
            return true;
        }

        /// <summary>
        /// Extracts hook geometry from a shaped bar according to its shape number under the NF, BS
        /// or ISO standard. It returns false for a shape number that the active standard does not
        /// list. Any other standard returns true with every output at zero. Start data come from
        /// Segments[0] (length) and Segments[1] (angle and radius), and end data from the last
        /// segment. A final pass subtracts the bar diameter from a positive radius and makes both
        /// angles non-negative.
        /// </summary>
        public bool GetShapeParameters(RebarModel rebar,
            out int startAngle, out int endAngle, out double startLength, out double endLength, out double radius,
            out double[] startDir, out double[] endDir, out int hookMode, out bool reversed)
        {
            // Helper instances are created on each call. The geometry helper is only used to
            // normalize direction vectors below.
            Geometry2.GeometryMath geometry = new Geometry2.GeometryMath();
            ArrayOps arrays = new ArrayOps();

            // Every output starts at zero or false with zero vectors. A shape that sets only some
            // outputs, such as the radius-only groups, leaves the rest at these values.
            hookMode = 0; startAngle = 0; endAngle = 0; startLength = 0; endLength = 0; radius = 0;
            startDir = new double[3] { 0, 0, 0 }; endDir = new double[3] { 0, 0, 0 };
            reversed = false;

            // Each standard has its own table of shape numbers. The same number can map
            // differently: 202 reads both ends under NF but only the radius under ISO, and 430
            // gives hookMode 1 under BS but 2 under NF and ISO.
            switch (shapeStandard)
            {
                case RMS.eRobotRnfShapeCode.NF:
                    // The explicit cast throws InvalidCastException if rebar is not a ShapedRebar.
                    // It is evaluated before any case is chosen.
                    switch (((ShapedRebar)rebar).GetShapeNumber())
                    {
                        // These shape numbers keep every output at its initial zero, and after the
                        // final adjustments the method returns true.
                        case 0:
                        case 800:
                            break;

                        case 101:
                        case 102:
                        case 103:
                        case 120:
                        case 223:
                        case 224:
                        case 21120:
                        case 21220:
                        case 21223:
                        case 21224:
                        case 22120:
                        case 22220:
                        case 22223:
                        case 22224:
                            // Start-only pattern: the hook angle and radius come from the second
                            // segment and the straight length from the first. The direction is the
                            // bar's normal, and the end outputs stay zero.
                            hookMode = 1;
                            // The segment angle is in radians and is truncated to whole degrees.
                            // For example 2.356194490192345 (3π/4) gives 135.00000000004 and then
                            // 135. A negative angle stays negative here until the absolute value
                            // is taken after the switch.
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            // Raw bend radius of the second segment. After the switch it is
                            // reduced by the bar diameter if it is positive.
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            // GetNormal is called once per component, so the vector is rebuilt
                            // from three calls and then normalized.
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            break;

                        // Radius-only group: the hook mode becomes 1 and the radius is read, but
                        // angles, lengths and directions stay zero. The bar still needs a second
                        // segment.
                        case 104:
                        case 105:
                        case 221:
                        case 222:
                        case 233:
                        case 234:
                        case 326:
                        case 332:
                        case 426:
                        case 2210:
                        case 4241:
                        case 21104:
                        case 21105:
                        case 21202:
                        case 21221:
                        case 21222:
                        case 23104:
                        case 23105:
                        case 23120:
                        case 23202:
                        case 23220:
                        case 23221:
                        case 23222:
                        case 23223:
                        case 23224:
                            hookMode = 1;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Shape 200 reads both ends. The start uses Segments[0] and Segments[1],
                        // and the end angle and length both come from the last segment. With only
                        // two segments, that last segment is Segments[1] again.
                        case 200:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            // This assigns the same array object to both outputs, so a caller that
                            // writes into endDir also changes startDir for this shape.
                            endDir = startDir;
                            break;

                        // Both ends use the normal. Unlike shape 200, each end gets its own
                        // normalized array, so the two outputs are independent.
                        case 201:
                        case 202:
                        case 203:
                        case 220:
                        case 624:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Same as the 201 group, except that the end direction is the negated
                        // normal, so the two end vectors point opposite ways.
                        case 300:
                            hookMode = 1;
                            reversed = false;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // End-only data with hook mode 0. The start length is read but the start
                        // angle stays 0 and the start direction stays zero.
                        case 329:
                            hookMode = 0;
                            radius = rebar.Segments[1].GetRadius();
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            startLength = rebar.Segments[0].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            break;

                        // Radius-only group that sets hook mode 3.
                        case 330:
                        case 331:
                        case 334:
                        case 621:
                        case 22104:
                        case 22105:
                        case 22202:
                        case 22221:
                        case 22222:
                        case 24104:
                        case 24105:
                        case 24120:
                        case 24202:
                        case 24220:
                        case 24221:
                        case 24222:
                        case 24223:
                        case 24224:
                            hookMode = 3;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Only the radius is read. Hook mode stays 0, so after adjustment these
                        // shapes differ from the 0/800 group only in radius.
                        case 333:
                        case 4240:
                        case 21000:
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Radius-only group that sets hook mode 4.
                        case 335:
                        case 6210:
                        case 6211:
                            hookMode = 4;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Both ends use the binormal instead of the normal, with the end vector
                        // negated, and hook mode is 2.
                        case 400:
                        case 420:
                            hookMode = 2;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetBinormal().GetX(), rebar.GetBinormal().GetY(), rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Radius-only group that sets hook mode 2.
                        case 421:
                        case 422:
                        case 428:
                        case 429:
                        case 430:
                        case 525:
                        case 526:
                        case 527:
                        case 22000:
                            hookMode = 2;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // This is the first NF group that sets reversed. The start follows the
                        // binormal, and the end follows the negated normal.
                        case 500:
                        case 520:
                        case 521:
                        case 522:
                        case 524:
                            hookMode = 2; reversed = true;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetBinormal().GetX(), rebar.GetBinormal().GetY(), rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // The start uses the negated binormal and the end uses the normal.
                        // Reversed stays false, so 528 and 529 differ only in that flag.
                        case 528:
                            hookMode = 2;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Same directions as 528 with reversed set to true.
                        case 529:
                            hookMode = 2; reversed = true;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // End-only data with hook mode 2. The start angle, start length and start
                        // direction stay zero.
                        case 533:
                            hookMode = 2;
                            radius = rebar.Segments[1].GetRadius();
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Both ends use the normal as in the 201 group, but hook mode stays 0.
                        case 534:
                        case 535:
                            hookMode = 0;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Only the radius is read, and hook mode is explicitly left at 0.
                        case 5340:
                            hookMode = 0;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // The start uses the negated binormal, the end uses the negated normal,
                        // and hook mode is 4.
                        case 720:
                        case 7200:
                            hookMode = 4;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Both ends use the negated binormal, each normalized into its own array,
                        // with hook mode 1.
                        case 8001:
                        case 8002:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // An unlisted NF shape number returns false right away, skipping the
                        // radius and angle adjustments. Every output keeps its initial zero.
                        default:
                            return false;
                    }
                    break;
                // BS table. Its numbers overlap the NF and ISO tables mainly in the five-digit
                // groups, which take the same hook mode and data here as there.
                case RMS.eRobotRnfShapeCode.BS:
                    switch (((ShapedRebar)rebar).GetShapeNumber())
                    {
                        // These two numbers keep all outputs at zero and return true.
                        case 20:
                        case 9930:
                            break;

                        // Start-only pattern with the normal as the direction, as in the NF
                        // start-only group.
                        case 32:
                        case 34:
                        case 39:
                        case 85:
                        case 21120:
                        case 21220:
                        case 21223:
                        case 21224:
                        case 22120:
                        case 22220:
                        case 22223:
                        case 22224:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            break;

                        // Both ends use the normal, each in its own normalized array.
                        case 33:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // The end shares the start array object, so endDir and startDir are one
                        // vector for shape 35.
                        case 35:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = startDir;
                            break;

                        // Radius-only group with hook mode 1. It includes 430, which the NF and
                        // ISO tables put under hook mode 2.
                        case 37:
                        case 38:
                        case 430:
                        case 9960:
                        case 9961:
                        case 9962:
                        case 21104:
                        case 21105:
                        case 21202:
                        case 21221:
                        case 21222:
                        case 23104:
                        case 23105:
                        case 23120:
                        case 23202:
                        case 23220:
                        case 23221:
                        case 23222:
                        case 23223:
                        case 23224:
                            hookMode = 1;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Only the radius is read, and hook mode stays 0.
                        case 43:
                        case 21000:
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Radius-only group with hook mode 2.
                        case 52:
                        case 53:
                        case 55:
                        case 9910:
                        case 9911:
                        case 9913:
                        case 9920:
                        case 22000:
                            hookMode = 2;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Reversed group: the start follows the binormal, the end follows the
                        // negated normal, and hook mode is 2.
                        case 60:
                        case 9912:
                        case 9921:
                            hookMode = 2; reversed = true;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetBinormal().GetX(), rebar.GetBinormal().GetY(), rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Both ends use the binormal, with the end vector negated, and reversed
                        // stays false.
                        case 72:
                            hookMode = 2;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetBinormal().GetX(), rebar.GetBinormal().GetY(), rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // End-only data from the last segment with the negated binormal. No radius
                        // is read, so radius stays 0 and the diameter subtraction below is
                        // skipped.
                        case 73:
                            hookMode = 2;
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            break;

                        // Both ends use the normal with hook mode 2, which is the same directions
                        // as shape 33 but a different hook mode.
                        case 74:
                            hookMode = 2;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // The start follows the normal and the end follows the negated normal,
                        // with hook mode 1.
                        case 81:
                            hookMode = 1; reversed = false;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            break;

                        // Both ends use the normal, and hook mode stays 0.
                        case 9900:
                        case 9901:
                            hookMode = 0;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Both ends use the negated binormal with hook mode 1, matching NF and ISO
                        // 8001/8002.
                        case 9931:
                        case 9932:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // The start uses the negated binormal, the end uses the negated normal,
                        // and hook mode is 4.
                        case 9950:
                        case 9951:
                            hookMode = 4;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Radius-only group with hook mode 3, the same numbers as the NF and ISO
                        // hook mode 3 groups minus the three-digit entries.
                        case 22104:
                        case 22105:
                        case 22202:
                        case 22221:
                        case 22222:
                        case 24104:
                        case 24105:
                        case 24120:
                        case 24202:
                        case 24220:
                        case 24221:
                        case 24222:
                        case 24223:
                        case 24224:
                            hookMode = 3;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // An unlisted BS number returns false before the adjustments, with all
                        // outputs at zero.
                        default:
                            return false;
                    }
                    break;
                // ISO table. It lists fewer start-only numbers than NF: 102 and 103, for example,
                // are absent, so they return false under ISO.
                case RMS.eRobotRnfShapeCode.ISO:
                    switch (((ShapedRebar)rebar).GetShapeNumber())
                    {
                        // These two numbers keep all outputs at zero and return true.
                        case 0:
                        case 800:
                            break;

                        // Start-only pattern with the normal direction.
                        case 101:
                        case 120:
                        case 223:
                        case 224:
                        case 21120:
                        case 21220:
                        case 21223:
                        case 21224:
                        case 22120:
                        case 22220:
                        case 22223:
                        case 22224:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            break;

                        // Radius-only group with hook mode 1. It holds 202 and 624, which NF
                        // treats as both-end shapes.
                        case 104:
                        case 105:
                        case 202:
                        case 221:
                        case 222:
                        case 624:
                        case 2210:
                        case 4241:
                        case 21104:
                        case 21105:
                        case 21202:
                        case 21221:
                        case 21222:
                        case 23104:
                        case 23105:
                        case 23120:
                        case 23202:
                        case 23220:
                        case 23221:
                        case 23222:
                        case 23223:
                        case 23224:
                            hookMode = 1;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Both ends use the normal, each in its own normalized array.
                        case 220:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // The start follows the normal and the end follows the negated normal,
                        // with hook mode 1.
                        case 300:
                            hookMode = 1; reversed = false;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            break;

                        // Both ends use the binormal, with the end vector negated, and hook mode
                        // is 2.
                        case 420:
                            hookMode = 2;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetBinormal().GetX(), rebar.GetBinormal().GetY(), rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Radius-only group with hook mode 2.
                        case 421:
                        case 422:
                        case 429:
                        case 430:
                        case 525:
                        case 526:
                        case 527:
                        case 22000:
                            hookMode = 2;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // End-only data with the negated binormal. No radius is read, so radius
                        // stays 0.
                        case 428:
                            hookMode = 2;
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Reversed group: the start follows the binormal and the end follows the
                        // negated normal.
                        case 500:
                        case 520:
                        case 521:
                        case 522:
                        case 524:
                            hookMode = 2; reversed = true;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetBinormal().GetX(), rebar.GetBinormal().GetY(), rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // The start uses the negated binormal and the end uses the normal.
                        // Reversed stays false.
                        case 528:
                            hookMode = 2;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Same directions as 528 with reversed set to true.
                        case 529:
                            hookMode = 2; reversed = true;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // End-only data with hook mode 2 and the radius read.
                        case 533:
                            hookMode = 2;
                            radius = rebar.Segments[1].GetRadius();
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Both ends use the normal, with hook mode left at 0.
                        case 534:
                        case 535:
                            hookMode = 0;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { rebar.GetNormal().GetX(), rebar.GetNormal().GetY(), rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Only the radius is read, and hook mode stays 0.
                        case 5340:
                            hookMode = 0;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Radius-only group with hook mode 3.
                        case 621:
                        case 22104:
                        case 22105:
                        case 22202:
                        case 22221:
                        case 22222:
                        case 24104:
                        case 24105:
                        case 24120:
                        case 24202:
                        case 24220:
                        case 24221:
                        case 24222:
                        case 24223:
                        case 24224:
                            hookMode = 3;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // Radius-only group with hook mode 4.
                        case 6210:
                        case 6211:
                            hookMode = 4;
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // The start uses the negated binormal, the end uses the negated normal,
                        // and hook mode is 4.
                        case 720:
                        case 7200:
                            hookMode = 4;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetNormal().GetX(), -rebar.GetNormal().GetY(), -rebar.GetNormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Both ends use the negated binormal with hook mode 1.
                        case 8001:
                        case 8002:
                            hookMode = 1;
                            startAngle = (int)(rebar.Segments[1].GetAngle() * RadToDeg);
                            radius = rebar.Segments[1].GetRadius();
                            startLength = rebar.Segments[0].GetLength();
                            startDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            startDir = geometry.Normalize(startDir);
                            endAngle = (int)(rebar.Segments[rebar.Segments.Count - 1].GetAngle() * RadToDeg);
                            endLength = rebar.Segments[rebar.Segments.Count - 1].GetLength();
                            endDir = new double[3] { -rebar.GetBinormal().GetX(), -rebar.GetBinormal().GetY(), -rebar.GetBinormal().GetZ() };
                            endDir = geometry.Normalize(endDir);
                            break;

                        // Only the radius is read, and hook mode stays 0.
                        case 4240:
                        case 21000:
                            radius = rebar.Segments[1].GetRadius();
                            break;

                        // An unlisted ISO number returns false before the adjustments.
                        default:
                            return false;
                    }
                    break;
                // Any other standard, ACI_2009 included, does not read the bar at all and returns
                // true with every output at zero.
                default:
                    break;
            }

            // The radius read from the segment is reduced by the bar diameter, for example 0.10 -
            // 0.02 = 0.08. A radius of 0, from shapes that never read it, is left at 0. A result
            // can go negative if the diameter exceeds the radius.
            if (radius > 0) radius -= rebar.GetDiameter();
            // Only the sign is dropped, so a bend that reads -90 is reported as 90 and callers
            // never see negative angles from a successful call.
            if (startAngle < 0) startAngle = Math.Abs(startAngle);
            if (endAngle < 0) endAngle = Math.Abs(endAngle);

            // Reached for every listed shape number and for every standard outside NF, BS and ISO.
            return true;
        }
    }
}
