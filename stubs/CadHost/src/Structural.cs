// Stand-in for the CAD host API (not the real program): namespaces HostApi.Structural and
// HostApi.Structural.Enums — analytical models derived from the element's shape, and the enums.
using System;
using Autodesk.Revit.Geometry;

namespace Autodesk.Revit.Structural
{
    public abstract class AnalyticalModel { internal AnalyticalModel() { } }

    /// <summary>A column or beam: its axis and its section.</summary>
    public class AnalyticalModelFrame : AnalyticalModel
    {
        internal AnalyticalModelFrame(AnalyticalModelProfile profile) { Profile = profile; }
        public AnalyticalModelProfile Profile { get; private set; }
    }

    public class AnalyticalModelProfile
    {
        internal AnalyticalModelProfile(Curve drivingCurve, Profile sweptProfile) { DrivingCurve = drivingCurve; SweptProfile = sweptProfile; }
        public Curve DrivingCurve { get; private set; }
        public Profile SweptProfile { get; private set; }
    }

    /// <summary>A wall.</summary>
    public class AnalyticalModelWall : AnalyticalModel { internal AnalyticalModelWall() { } }

    /// <summary>A floor: its outline and holes.</summary>
    public class AnalyticalModelFloor : AnalyticalModel
    {
        private readonly CurveArray curves = new CurveArray();
        internal AnalyticalModelFloor() { }
        public CurveArray Curves { get { return curves; } }
    }

    /// <summary>A continuous footing.</summary>
    public class AnalyticalModel3D : AnalyticalModel { internal AnalyticalModel3D() { } }

    /// <summary>An isolated footing or pile: a point.</summary>
    public class AnalyticalModelLocation : AnalyticalModel
    {
        internal AnalyticalModelLocation(XYZ point) { Point = point; }
        public XYZ Point { get; private set; }
    }
}

namespace Autodesk.Revit.Structural.Enums
{
    /// <summary>Structural material of an instance; several spellings of precast are one value.</summary>
    public enum Material
    {
        Steel = 1,
        Concrete = 2,
        Other = 4,
        PrecastConcrete = 5,
        PreCastConcrete = 5,
        Precast = 5,
        GenericType = 6,
        PostTensioned = 7
    }

    public enum StructuralType { Beam = 1, Brace, Column, Footing }

    public enum RebarStyle { Standard, StirrupTie }

    public enum RebarHookOrientation { Right = -1, Left = 1 }

    public enum RebarLayoutRule { Single, FixedNumber, MaximumSpacing, NumberWithSpacing }
}
