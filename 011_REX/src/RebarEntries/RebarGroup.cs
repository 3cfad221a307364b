/*
 * Holds one reinforcement bar definition (shape code, diameter, secondary value, bar and steel
 * types, span, direction vectors, attributes and arc segments) together with a list of positions
 * that share it. LoadFromBar fills the definition and one position from a single RCReinforcingBar.
 * CreateBars then adds one new bar per stored position to an IRCReinforcingBars collection. The ==
 * operator matches two groups whose definitions agree and whose first positions are offset along
 * exactly one axis. ShapeLength and Weight are overwritten by both LoadFromBar and CreateBars.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Autodesk.REX.Common;
using DrasaRex;
using butl;

namespace RebarEntries
{
    internal class RebarGroup
    {
        /// <summary>
        /// Absolute tolerance for the diameter and secondary-value checks in ==. For example,
        /// diameters 12.0 and 12.000005 differ by 0.000005 and so match.
        /// </summary>
        private const double Tolerance = 0.00001;
        protected double Diameter;
        protected ushort ShapeCode;
        /// <summary>
        /// When this is exactly 0, CreateBars calls the Add overload without a secondary value; any
        /// other value, however small, is passed to Add.
        /// </summary>
        protected double SecondaryValue;
        /// <summary>
        /// Only DirectionX and DirectionY are written to a created bar through SetDirections;
        /// DirectionZ is read back by LoadFromBar and compared by ==.
        /// </summary>
        protected LinkModels.RobotPoint DirectionX;
        protected LinkModels.RobotPoint DirectionY;
        protected LinkModels.RobotPoint DirectionZ;
        protected IRCBarType BarType;
        protected IRCBarSubType BarSubType;
        protected IRCSteelType SteelType;
        /// <summary>
        /// Cast to short in CreateBars, as ShapeCode is, so in the default unchecked context a
        /// value above 32767 wraps to a negative number.
        /// </summary>
        protected ushort Span;
        /// <summary>
        /// Both ShapeLength and Weight are taken from the library bar, not computed here. After
        /// CreateBars they hold the values of the last bar created, or stay unchanged when
        /// Positions is empty.
        /// </summary>
        protected double ShapeLength;
        protected double Weight;

        /// <summary>
        /// Only the parameterless constructor creates these; the bool constructor leaves both hook
        /// points null. The == operator compares them with the point type's own ==.
        /// </summary>
        public Geometry4.Point3D StartHook;
        public Geometry4.Point3D EndHook;

        /// <summary>
        /// CreateBars adds one bar per entry. The == operator reads Positions[0] of both groups, so
        /// each needs at least one position once the definition checks pass.
        /// </summary>
        public List<LinkModels.RobotPoint> Positions = new List<LinkModels.RobotPoint>();
        /// <summary>
        /// Written to every created bar by name and compared pairwise in list order by ==, so the
        /// same attributes in a different order do not match.
        /// </summary>
        public List<UnitValueModel.BarAttribute> Attributes = new List<UnitValueModel.BarAttribute>();
        /// <summary>
        /// Applied only for shape codes 999 and 9999. Entry i maps to library segment i + 1,
        /// because LoadFromBar reads the bar's segments starting at index 1.
        /// </summary>
        public List<ArcSegments.ArcSegment> Segments = new List<ArcSegments.ArcSegment>();

        /// <summary>
        /// Sets DirectionX (0,1,0), DirectionY (-1,0,0), DirectionZ (0,0,1), steel IIIa, type
        /// asIRCBar with subtype No1, and two new hook points. Diameter, ShapeCode, SecondaryValue
        /// and Span stay 0.
        /// </summary>
        public RebarGroup()
        {
            DirectionX = new LinkModels.RobotPoint(0, 1, 0);
            DirectionY = new LinkModels.RobotPoint(-1, 0, 0);
            DirectionZ = new LinkModels.RobotPoint(0, 0, 1);
            SteelType = IRCSteelType.asSteelIIIa;
            BarType = IRCBarType.asIRCBar;
            BarSubType = IRCBarSubType.asBarTypeNo1;
            StartHook = new Geometry4.Point3D();
            EndHook = new Geometry4.Point3D();
        }

        /// <summary>
        /// True gives the same vectors and types as the parameterless constructor. False gives
        /// DirectionX (-1,0,0), DirectionY (0,-1,0), steel IIIb and asIRCStirrup with subtype No0.
        /// Neither branch creates the hook points.
        /// </summary>
        public RebarGroup(bool LongBar)
        {
            if (LongBar)
            {
                DirectionX = new LinkModels.RobotPoint(0, 1, 0);
                DirectionY = new LinkModels.RobotPoint(-1, 0, 0);
                DirectionZ = new LinkModels.RobotPoint(0, 0, 1);
                SteelType = IRCSteelType.asSteelIIIa;
                BarType = IRCBarType.asIRCBar;
                BarSubType = IRCBarSubType.asBarTypeNo1;
            }
            else
            {
                DirectionX = new LinkModels.RobotPoint(-1, 0, 0);
                DirectionY = new LinkModels.RobotPoint(0, -1, 0);
                DirectionZ = new LinkModels.RobotPoint(0, 0, 1);
                SteelType = IRCSteelType.asSteelIIIb;
                BarType = IRCBarType.asIRCStirrup;
                BarSubType = IRCBarSubType.asBarTypeNo0;
            }
        }

        public IRCSteelType GetSteelType() { return this.SteelType; }
        internal void SetSteelType(IRCSteelType a) { this.SteelType = a; }

        public double GetDiameter() { return this.Diameter; }
        internal void SetDiameter(double a) { this.Diameter = a; }

        public ushort GetShapeCode() { return this.ShapeCode; }
        internal void SetShapeCode(ushort a) { this.ShapeCode = a; }

        public double GetSecondaryValue() { return this.SecondaryValue; }
        internal void SetSecondaryValue(double a) { this.SecondaryValue = a; }

        public IRCBarType GetBarType() { return this.BarType; }
        internal void SetBarType(IRCBarType a) { this.BarType = a; }

        public IRCBarSubType GetBarSubType() { return this.BarSubType; }
        internal void SetBarSubType(IRCBarSubType a) { this.BarSubType = a; }

        public ushort GetSpan() { return this.Span; }
        internal void SetSpan(ushort a) { this.Span = a; }

        public double GetShapeLength() { return this.ShapeLength; }
        internal void SetShapeLength(double a) { this.ShapeLength = a; }

        /// <summary>
        /// The Vector getters and setters and the plain GetDirectionX/Y/Z getters all work on the
        /// same three fields.
        /// </summary>
        internal LinkModels.RobotPoint GetDirectionXVector() { return this.DirectionX; }
        internal void SetDirectionXVector(LinkModels.RobotPoint a) { this.DirectionX = a; }

        internal LinkModels.RobotPoint GetDirectionYVector() { return this.DirectionY; }
        internal void SetDirectionYVector(LinkModels.RobotPoint a) { this.DirectionY = a; }

        internal LinkModels.RobotPoint GetDirectionZVector() { return this.DirectionZ; }
        internal void SetDirectionZVector(LinkModels.RobotPoint a) { this.DirectionZ = a; }

        public LinkModels.RobotPoint GetDirectionX() { return this.DirectionX; }
        public LinkModels.RobotPoint GetDirectionY() { return this.DirectionY; }
        public LinkModels.RobotPoint GetDirectionZ() { return this.DirectionZ; }

        /// <summary>
        /// Wraps the live list without copying it, so later changes to Positions show through the
        /// returned view.
        /// </summary>
        public ReadOnlyCollection<LinkModels.RobotPoint> GetPositions() { return new ReadOnlyCollection<LinkModels.RobotPoint>(this.Positions); }
        public int GetPositionCount() { return this.Positions.Count; }

        public ReadOnlyCollection<UnitValueModel.BarAttribute> GetAttributes() { return new ReadOnlyCollection<UnitValueModel.BarAttribute>(this.Attributes); }

        /// <summary>
        /// Returns false only when rnfBars is null. With an empty Positions list it adds nothing
        /// and still returns true.
        /// </summary>
        public bool CreateBars(IRCReinforcingBars rnfBars)
        {
            if (rnfBars != null)
            {
                RCReinforcingBar rnfBar;

                foreach (LinkModels.RobotPoint pos in this.Positions)
                {
                    // генерируем арматурный стержень
                    if (this.SecondaryValue == 0)
                        rnfBar = rnfBars.Add((short)this.ShapeCode, this.BarType, this.BarSubType, this.Diameter);
                    else
                        rnfBar = rnfBars.Add((short)this.ShapeCode, this.BarType, this.BarSubType, this.Diameter, this.SecondaryValue);


                    foreach (UnitValueModel.BarAttribute attr in this.Attributes)
                        rnfBar.SetAttribute(attr.GetName(), attr.GetValue());

                    // направление арматурного стержня
                    rnfBar.SetDirections(this.DirectionX.GetX(), this.DirectionX.GetY(), this.DirectionX.GetZ(), this.DirectionY.GetX(), this.DirectionY.GetY(), this.DirectionY.GetZ());

                    // Only the position differs between the bars this loop creates; every other
                    // property comes from the shared definition.
                    rnfBar.Position.X = pos.GetX();
                    rnfBar.Position.Y = pos.GetY();
                    rnfBar.Position.Z = pos.GetZ();
                    rnfBar.Span = (short)this.Span;
                    rnfBar.SteelType = this.SteelType;

                    // Read after the core properties are set and before the segment values below
                    // are written.
                    this.ShapeLength = rnfBar.Shape.Length;
                    this.Weight = rnfBar.Weight;

                    // Example: two stored segments overwrite library segments 1 and 2 of the new
                    // bar with their angle, diameter and length.
                    if (this.ShapeCode == 999 || this.ShapeCode == 9999)
                        for (int i = 0; i < this.Segments.Count; i++) 
                        {
                            rnfBar.Shape.Segments[i + 1].Angle = this.Segments[i].GetAngle();
                            rnfBar.Shape.Segments[i + 1].Diameter = this.Segments[i].GetDiameter();
                            rnfBar.Shape.Segments[i + 1].Length = this.Segments[i].GetLength();
                        }

                    rnfBar = null;
                }

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns false for a null bar. Otherwise it clears all three lists and replaces the
        /// definition and a single position with the bar's values. Span, SecondaryValue and the
        /// hook points keep their earlier values.
        /// </summary>
        public bool LoadFromBar(RCReinforcingBar a, string b)
        {
            if (a != null)
            {
                this.Attributes.Clear();
                this.Positions.Clear();
                this.Segments.Clear();

                // New zero vectors are created before their components are set, so vectors handed
                // out earlier by the getters are not changed.
                this.DirectionX = new LinkModels.RobotPoint(0, 0, 0);
                this.DirectionY = new LinkModels.RobotPoint(0, 0, 0);
                this.DirectionZ = new LinkModels.RobotPoint(0, 0, 0);

                this.ShapeCode = (ushort)a.ShapeCode;
                this.BarType = a.Type;
                this.BarSubType = a.SubType;
                this.Diameter = a.Diameter;
                this.DirectionX.SetX(a.DirectionX.X);
                this.DirectionX.SetY(a.DirectionX.Y);
                this.DirectionX.SetZ(a.DirectionX.Z);
                this.DirectionY.SetX(a.DirectionY.X);
                this.DirectionY.SetY(a.DirectionY.Y);
                this.DirectionY.SetZ(a.DirectionY.Z);
                this.DirectionZ.SetX(a.DirectionZ.X);
                this.DirectionZ.SetY(a.DirectionZ.Y);
                this.DirectionZ.SetZ(a.DirectionZ.Z);
                this.ShapeLength = a.Shape.Length;
                this.Weight = a.Weight;
                this.SteelType = a.SteelType;

                // Reads attributes named A, B, C and so on until GetAttribute throws or returns 0;
                // that zero value is not stored. Example: A = 0.25, B = 0.1, C = 0 gives two
                // attributes, A and B.
                bool exit = false;
                char aName = 'A';
                double aValue = 0;
                UnitValueModel.BarAttribute attr;

                while (!exit)
                {
                    try
                    {
                        aValue = a.GetAttribute(aName.ToString());
                        attr = new UnitValueModel.BarAttribute();
                        attr.SetName(aName.ToString());
                        attr.SetValue(aValue);
                        if (attr.GetValue() != 0)
                            this.Attributes.Add(attr);
                        else
                            exit = true;
                    }
                    catch (Exception) { exit = true; }
                    aName++;
                }

                // b must be at least six characters long, or Substring throws. This branch is
                // taken only when Attributes[0] exists. Example: position X 1.0 and
                // first attribute 0.25 give a stored X of 1.25.
                if (b.Substring(0, 6) == "20.1.3" && this.SteelType == IRCSteelType.asSteelIIIa && this.DirectionY.GetX() < -0.5 && this.Attributes.Count > 0)
                    this.Positions.Add(new LinkModels.RobotPoint(a.Position.X + this.Attributes[0].GetValue(), a.Position.Y, a.Position.Z));
                else
                    this.Positions.Add(new LinkModels.RobotPoint(a.Position.X, a.Position.Y, a.Position.Z));

                // Copies library segments 1 through Count, in order, into Segments indices 0
                // through Count - 1; CreateBars reverses this mapping.
                if (a.Shape.Segments.Count > 0)
                    for (int i = 1; i <= a.Shape.Segments.Count; i++)
                    {
                        ArcSegments.ArcSegment f = new ArcSegments.ArcSegment();
                        f.SetAngle(a.Shape.Segments[i].Angle);
                        f.SetDiameter(a.Shape.Segments[i].Diameter);
                        f.SetLength(a.Shape.Segments[i].Length);
                        this.Segments.Add(f);
                    }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Null on either side, or on both, gives false. A group compared with itself also gives
        /// false, because identical positions fail the offset test below.
        /// </summary>
        public static bool operator ==(RebarGroup a, RebarGroup b)
        {
            if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) &&
                a.GetShapeCode() == b.GetShapeCode() &&
                Math.Abs(a.GetDiameter() - b.GetDiameter()) < Tolerance &&
                Math.Abs(a.GetSecondaryValue() - b.GetSecondaryValue()) < Tolerance && a.StartHook == b.StartHook &&
                a.EndHook == b.EndHook && a.GetBarType() == b.GetBarType() &&
                a.GetBarSubType() == b.GetBarSubType() && a.Attributes.Count == b.Attributes.Count)
            {
                // Direction vectors are compared with the point type's own != operator, with no
                // tolerance applied here.
                if (a.GetDirectionXVector() != b.GetDirectionXVector() || a.GetDirectionYVector() != b.GetDirectionYVector() || a.GetDirectionZVector() != b.GetDirectionZVector())
                    return false;

                double dist = 0.02;
                for (int i = 0; i < a.Attributes.Count; i++)
                    if (a.Attributes[i] != b.Attributes[i])
                        return false;

                // True only when the first positions differ by more than 0.02 on exactly one axis
                // and by less than 0.02 on the other two. Example: (0,0,0) against (0.5,0.01,0) is
                // true; (0.5,0.5,0) is false. A difference of exactly 0.02 on any axis makes the
                // result false.
                if (((Math.Abs(a.Positions[0].GetX() - b.Positions[0].GetX()) > dist) &&
                    (Math.Abs(a.Positions[0].GetY() - b.Positions[0].GetY()) < dist) &&
                    (Math.Abs(a.Positions[0].GetZ() - b.Positions[0].GetZ()) < dist)) ||
                    ((Math.Abs(a.Positions[0].GetX() - b.Positions[0].GetX()) < dist) &&
                    (Math.Abs(a.Positions[0].GetY() - b.Positions[0].GetY()) > dist) &&
                    (Math.Abs(a.Positions[0].GetZ() - b.Positions[0].GetZ()) < dist) ||
                    ((Math.Abs(a.Positions[0].GetX() - b.Positions[0].GetX()) < dist) &&
                    (Math.Abs(a.Positions[0].GetY() - b.Positions[0].GetY()) < dist) &&
                    (Math.Abs(a.Positions[0].GetZ() - b.Positions[0].GetZ()) > dist))))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Either operand being null gives false, so for any group x both x == null and x != null
        /// are false.
        /// </summary>
        public static bool operator !=(RebarGroup a, RebarGroup b)
        {
            if (!ReferenceEquals(a, null) && !ReferenceEquals(b, null))
                return !(a == b);
            else return false;
        }

        /// <summary>
        /// A non-RebarGroup argument makes the cast throw, and the catch returns false. A null
        /// argument casts to null, and == then returns false.
        /// </summary>
        public override bool Equals(object a)
        {
            try
            {
                RebarGroup b = (RebarGroup)a;
                return this == b;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Sorts with the default comparer of LinkModels.RobotPoint and always returns true, even
        /// for an empty list.
        /// </summary>
        public bool SortPositions()
        {
            if (this.Positions.Count > 0)
                this.Positions.Sort();
            return true;
        }

        /// <summary>
        /// Sorts exactly as SortPositions does and always returns true.
        /// </summary>
        public bool SortPositionsAgainst(LinkModels.RobotPoint a)
        {
            if (this.Positions.Count > 0)
                this.Positions.Sort();
            return true;
        }
    }
}
