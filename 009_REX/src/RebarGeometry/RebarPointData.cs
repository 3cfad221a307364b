/*
 * A plain value record of rebar point layout data: spacing, angle, point count, origin, bend
 * radius, diameter, offset and a ValidationMode value named HookLength. It has no behavior, and
 * being a struct it is copied whenever it is assigned or passed.
 */
#pragma warning disable 1591

namespace RebarGeometry
{
    using Autodesk.Revit.Geometry;
    using ugVCHEk5NEfYQOgR4Hv;

    internal struct RebarPointData
    {
        public double Spacing;

        public double Angle;

        public int PointCount;

        public XYZ Origin;

        public double BendRadius;

        public double Diameter;

        public double Offset;

        public ValidationMode HookLength;
    }
}
