using System;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural;
using Autodesk.Revit.Structural.Enums;

namespace RebarColumn
{
    /// <summary>
    /// The geometry of a column of the CAD host, in metres: section type (2 rectangle, 3 L,
    /// 4 T, 7 circle) and dimensions read from the column's type (b, h; d stored as b for a round
    /// column, whose width and depth are then its diameter; h1, l1 and l2 for L and T sections),
    /// height and base level from its levels, and the depth of the beams and slab framing into
    /// its top. The section lies centred on the column's location point, turned by its rotation.
    /// </summary>
    internal class ColumnShape
    {
        private const double Tolerance = 1e-4;
        public int SectType;
        public double Width;
        public double Depth;
        public double Radius;
        public double UpperHeight;
        public double LeftLength;
        public double RightLength;
        public double Height;
        public double BaseElevation;
        public double BeamHeight;
        public double SlabHeight;
        /// <summary>
        /// Location point (feet) and rotation (radians) of the column.
        /// </summary>
        public XYZ Origin;
        public double Rotation;

        /// <summary>
        /// Null when the column has no location point or its type gives no section size.
        /// </summary>
        public static ColumnShape Read(Document document, FamilyInstance column)
        {
            LocationPoint location = column.Location as LocationPoint;
            if (location == null || column.Symbol == null)
                return null;
            ColumnShape s = new ColumnShape();
            s.Origin = location.Point;
            s.Rotation = location.Rotation;
            double b = TypeLength(column, "b");
            double h = TypeLength(column, "h");
            s.UpperHeight = TypeLength(column, "h1");
            s.LeftLength = TypeLength(column, "l1");
            s.RightLength = TypeLength(column, "l2");
            if (b <= 0)
                return null;
            if (h <= 0)
            {
                s.SectType = 7;
                s.Radius = 0.5 * b;
                s.Width = b;
                s.Depth = b;
            }
            else
            {
                s.Width = b;
                s.Depth = h;
                s.SectType = s.RightLength > 0 ? 4 : (s.LeftLength > 0 ? 3 : 2);
            }
            double bottom = LevelElevation(document, column, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM, BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM, location.Point.Z);
            double top = LevelElevation(document, column, BuiltInParameter.FAMILY_TOP_LEVEL_PARAM, BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM, bottom);
            s.BaseElevation = bottom * RebarCatalog.MetresPerFoot;
            s.Height = (top - bottom) * RebarCatalog.MetresPerFoot;
            s.SlabHeight = FindSlab(document, s.Origin, top) * RebarCatalog.MetresPerFoot;
            s.BeamHeight = Math.Max(FindBeam(document, column, s, top) * RebarCatalog.MetresPerFoot, s.SlabHeight);
            return s;
        }

        /// <summary>
        /// Point of the section plane (x, y in metres in the section's frame) at height z (metres
        /// above the base), in the document's coordinates (feet).
        /// </summary>
        public XYZ ToWorld(double x, double y, double z)
        {
            double cos = Math.Cos(Rotation);
            double sin = Math.Sin(Rotation);
            double f = 1.0 / RebarCatalog.MetresPerFoot;
            return new XYZ(Origin.X + (cos * x - sin * y) * f, Origin.Y + (sin * x + cos * y) * f, Origin.Z + z * f);
        }

        /// <summary>
        /// A direction of the section's frame in the document's coordinates.
        /// </summary>
        public XYZ ToWorldDirection(double x, double y, double z)
        {
            double cos = Math.Cos(Rotation);
            double sin = Math.Sin(Rotation);
            return new XYZ(cos * x - sin * y, sin * x + cos * y, z);
        }

        private static double TypeLength(FamilyInstance column, string name)
        {
            Parameter p = Named(column.Symbol, name) ?? Named(column, name);
            return p != null ? p.AsDouble() * RebarCatalog.MetresPerFoot : 0.0;
        }

        private static Parameter Named(Element element, string name)
        {
            foreach (Parameter p in element.Parameters)
                if (p.Definition != null && p.Definition.Name == name)
                    return p;
            return null;
        }

        private static double LevelElevation(Document document, Element element, BuiltInParameter levelParameter, BuiltInParameter offsetParameter, double fallback)
        {
            Parameter levelId = element.get_Parameter(levelParameter);
            Parameter offset = element.get_Parameter(offsetParameter);
            if (levelId == null)
                return fallback;
            ElementId id = levelId.AsElementId();
            Level level = document.get_Element(ref id) as Level;
            if (level == null)
                return fallback;
            return level.Elevation + (offset != null ? offset.AsDouble() : 0.0);
        }

        /// <summary>
        /// Thickness (feet) of a floor whose top lies at the column top and whose outline holds the
        /// column's point; 0 when there is none.
        /// </summary>
        private static double FindSlab(Document document, XYZ point, double top)
        {
            ElementIterator it = document.Elements;
            it.Reset();
            while (it.MoveNext())
            {
                Floor floor = it.Current as Floor;
                if (floor == null)
                    continue;
                AnalyticalModelFloor model = floor.AnalyticalModel as AnalyticalModelFloor;
                if (model == null || model.Curves.Size < 3)
                    continue;
                double z = model.Curves[0].get_EndPoint(0).Z;
                if (Math.Abs(z - top) > Tolerance || !Contains(model.Curves, point))
                    continue;
                double thickness = 0;
                if (floor.FloorType != null && floor.FloorType.CompoundStructure != null)
                    foreach (CompoundStructureLayer layer in floor.FloorType.CompoundStructure.Layers)
                        thickness += layer.Thickness;
                return thickness;
            }
            return 0.0;
        }

        /// <summary>
        /// Depth (feet, the "h" of its type) of the deepest beam with an end at the column top
        /// within the column's section; 0 when there is none.
        /// </summary>
        private static double FindBeam(Document document, FamilyInstance column, ColumnShape s, double top)
        {
            double reach = Math.Max(Math.Max(s.Width, s.Depth), 2 * s.Radius) / RebarCatalog.MetresPerFoot;
            double depth = 0;
            ElementIterator it = document.Elements;
            it.Reset();
            while (it.MoveNext())
            {
                FamilyInstance beam = it.Current as FamilyInstance;
                if (beam == null || beam.StructuralType != StructuralType.Beam)
                    continue;
                LocationCurve line = beam.Location as LocationCurve;
                if (line == null)
                    continue;
                for (int i = 0; i < 2; i++)
                {
                    XYZ end = line.Curve.get_EndPoint(i);
                    if (Math.Abs(end.Z - top) < reach && Math.Abs(end.X - s.Origin.X) < reach && Math.Abs(end.Y - s.Origin.Y) < reach)
                        depth = Math.Max(depth, TypeLength(beam, "h") / RebarCatalog.MetresPerFoot);
                }
            }
            return depth;
        }

        private static bool Contains(CurveArray outline, XYZ p)
        {
            bool inside = false;
            foreach (Curve c in outline)
            {
                XYZ a = c.get_EndPoint(0);
                XYZ b = c.get_EndPoint(1);
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }
    }
}
