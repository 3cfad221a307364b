using System;
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using REX.Common.Revit.Geometry;

namespace GeometryOps
{
    /// <summary>
    /// Point and vector arithmetic on host coordinates, and conversion between the global frame
    /// and the local frame of a transform.
    /// </summary>
    internal static class PointMath
    {
        public static double Tolerance = 1e-05;

        public static XYZ Add(XYZ a, XYZ b)
        {
            return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static XYZ Subtract(XYZ a, XYZ b)
        {
            return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static XYZ Multiply(XYZ a, double factor)
        {
            return new XYZ(a.X * factor, a.Y * factor, a.Z * factor);
        }

        public static double Dot(XYZ a, XYZ b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static double Distance(XYZ a, XYZ b)
        {
            XYZ d = Subtract(b, a);
            return Math.Sqrt(Dot(d, d));
        }

        /// <summary>
        /// A zero vector is returned unchanged.
        /// </summary>
        public static XYZ Normalize(XYZ a)
        {
            double length = Math.Sqrt(Dot(a, a));
            if (length < Tolerance)
            {
                return new XYZ(a.X, a.Y, a.Z);
            }
            return Multiply(a, 1.0 / length);
        }

        /// <summary>
        /// Coordinates of a global point in the frame of the transform (its basis is orthonormal).
        /// </summary>
        public static XYZ ToLocal(XYZ p, TransformRvt t)
        {
            XYZ d = Subtract(p, t.Origin);
            return new XYZ(Dot(d, t.BasisX), Dot(d, t.BasisY), Dot(d, t.BasisZ));
        }

        /// <summary>
        /// Global point of coordinates given in the frame of the transform.
        /// </summary>
        public static XYZ ToGlobal(XYZ p, TransformRvt t)
        {
            XYZ g = Add(t.Origin, Multiply(t.BasisX, p.X));
            g = Add(g, Multiply(t.BasisY, p.Y));
            return Add(g, Multiply(t.BasisZ, p.Z));
        }

        public static XYZArray TransformArray(XYZArray points, TransformRvt t)
        {
            XYZArray result = new XYZArray();
            if (points == null || t == null)
            {
                return points ?? result;
            }
            for (int i = 0; i < points.Size; i++)
            {
                result.Append(ToGlobal(points[i], t));
            }
            return result;
        }

        /// <summary>
        /// Flat list x0, y0, z0, x1, y1, z1, ... of the points.
        /// </summary>
        public static double[] ToCoordinates(XYZArray points)
        {
            double[] coordinates = new double[points.Size * 3];
            for (int i = 0; i < points.Size; i++)
            {
                coordinates[3 * i] = points[i].X;
                coordinates[3 * i + 1] = points[i].Y;
                coordinates[3 * i + 2] = points[i].Z;
            }
            return coordinates;
        }

        /// <summary>
        /// Plan test (X and Y): true when the point lies inside the closed contour. An empty
        /// contour contains nothing.
        /// </summary>
        public static bool IsInsideContour(XYZArray contour, XYZ point)
        {
            bool inside = false;
            int count = contour == null ? 0 : contour.Size;
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                XYZ a = contour[i];
                XYZ b = contour[j];
                if ((a.Y > point.Y) != (b.Y > point.Y) &&
                    point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// Double value of a built-in parameter of the element, 0 when the element has none.
        /// </summary>
        public static double GetParameterValue(Autodesk.Revit.Element element, BuiltInParameter parameterId)
        {
            Parameter parameter = element.get_Parameter(parameterId);
            return parameter != null ? parameter.AsDouble() : 0.0;
        }
    }
}
