/*
 * Point and vector helpers for Revit XYZ geometry: tolerance comparison, angle conversion, point
 * offsets, array building, rotation in a transform's local frame, step rounding and text output of
 * points. Offsets are built from GeometryOps.PointMath.Multiply and Add, and OffsetArray applies
 * OffsetPoint to every point of a new array. RotateArray and RotatedDirection move points into the
 * transform's local coordinates, rotate them there with RotatePoint or RotatePointAboutAxis, and
 * map them back to global coordinates. ShowPoints shows points in a message box, and
 * ExportPolyline and WritePolylineScript write them to a polyline command script file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Common;
using REX.Common.Revit.Geometry;
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Enums;
using Priorities;
using Weights;

namespace App.Geometry
{
    static class GeometryHelper
    {
        /// <summary>
        /// Returns true only when the difference is strictly below the shared PointMath tolerance;
        /// a difference exactly equal to the tolerance counts as unequal.
        /// </summary>
        public static bool AreEqual(double a, double b)
        {
            if (Math.Abs(b - a) < GeometryOps.PointMath.Tolerance)
                return true;
            return false;
        }

        public static double DegreesToRadians(double a)
        {
            return a * Math.PI / 180;
        }

        public static double RadiansToDegrees(double a)
        {
            return a * 180 / Math.PI;
        }

        /// <summary>
        /// Halves b and c, takes d = (b+c)/2, k = a-b/2 and l = a-c/2 as the sides of a triangle,
        /// and returns in radians the angle between k and l by the law of cosines. Example: a=3,
        /// b=2, c=2 gives d=2, k=l=2, ratio (4+4-4)/8 = 0.5, so the result is π/3. If the three
        /// lengths cannot form a triangle, the ratio leaves [-1,1] and Math.Acos returns NaN.
        /// </summary>
        public static double AngleFromSides(double a, double b, double c)
        {
            double b_proj = 0.5 * b;
            double c_proj = 0.5 * c;
            double d = b_proj + c_proj;
            double k = a - b_proj;
            double l = a - c_proj;
            double angle = 0;
            // When k or l is zero the cosine ratio would divide by zero, so the method returns 0
            // instead.
            if ((2 * k * l) != 0)
                angle = Math.Acos((k * k + l * l - d * d) / (2 * k * l));
            return angle;
        }

        public static XYZArray CreateArray(params XYZ[] points)
        {
            XYZArray xyzArr = new XYZArray();
            for (int i = 0; i < points.Length; i++)
                xyzArr.Append(points[i]);
            return xyzArr;
        }

        /// <summary>
        /// Copies the input array into a new one before adding the extra points, so inarray is left
        /// unchanged.
        /// </summary>
        public static XYZArray AppendPoints(XYZArray inarray, params XYZ[] points)
        {
            XYZArray xyzArr = new XYZArray();
            foreach (XYZ point in inarray)
                xyzArr.Append(point);
            for (int i = 0; i < points.Length; i++)
                xyzArr.Append(points[i]);
            return xyzArr;
        }

        /// <summary>
        /// Unlike AppendPoints, this changes the caller's outarray in place.
        /// </summary>
        public static void AppendAll(ref XYZArray outarray, XYZArray inarray)
        {
            foreach (XYZ point in inarray)
                outarray.Append(point);
        }

        public static XYZ AddPoints(XYZ a, XYZ b)
        {
            return GeometryOps.PointMath.Add(a, b);
        }

        public static XYZ OffsetPoint(XYZ p, XYZ v, double l)
        {
            XYZ offset = GeometryOps.PointMath.Multiply(v, l);
            return AddPoints(p, offset);
        }

        /// <summary>
        /// Returns p + v*l + w*m. Example: p=(0,0,0), v=(1,0,0), l=2, w=(0,1,0), m=3 gives (2,3,0).
        /// </summary>
        public static XYZ OffsetPointTwice(XYZ p, XYZ v, double l, XYZ w, double m)
        {
            XYZ offset = GeometryOps.PointMath.Multiply(v, l);
            XYZ temppnt = AddPoints(p, offset);
            XYZ offset2 = GeometryOps.PointMath.Multiply(w, m);
            return AddPoints(temppnt, offset2);
        }

        /// <summary>
        /// Same as OffsetPointTwice with a third term a*t added to the result.
        /// </summary>
        public static XYZ OffsetPointThrice(XYZ p, XYZ v, double l, XYZ w, double m, XYZ a, double t)
        {
            XYZ offset = GeometryOps.PointMath.Multiply(v, l);
            XYZ temppnt = AddPoints(p, offset);
            XYZ offset2 = GeometryOps.PointMath.Multiply(w, m);
            XYZ temppnt2 = AddPoints(temppnt, offset2);
            XYZ offset3 = GeometryOps.PointMath.Multiply(a, t);
            return AddPoints(temppnt2, offset3);
        }

        public static XYZArray OffsetArray(XYZArray array, XYZ vector, double scaleFactor)
        {
            XYZArray xyzArr = new XYZArray();
            foreach (XYZ point in array)
            {
                XYZ tempPoint = OffsetPoint(point, vector, scaleFactor);
                xyzArr.Append(tempPoint);
            }
            return xyzArr;
        }

        /// <summary>
        /// Gives the vector pointing from p1 to p2, i.e. p2 - p1.
        /// </summary>
        public static XYZ VectorBetween(XYZ p1, XYZ p2)
        {
            XYZ rez = new XYZ(0, 0, 0);
            rez.X = p2.X - p1.X;
            rez.Y = p2.Y - p1.Y;
            rez.Z = p2.Z - p1.Z;
            return rez;
        }

        public static XYZ UnitVectorBetween(XYZ p1, XYZ p2)
        {
            return GeometryOps.PointMath.Normalize(VectorBetween(p1, p2));
        }

        public static XYZ NegatePoint(XYZ v)
        {
            return GeometryOps.PointMath.Multiply(v, -1.0);
        }

        /// <summary>
        /// Adds half of the difference to first. Example: (0,0,0) and (2,4,6) give (1,2,3).
        /// </summary>
        public static XYZ MidPoint(XYZ first, XYZ second)
        {
            XYZ point5 = new XYZ();
            double deltaX = second.X - first.X;
            double deltaY = second.Y - first.Y;
            double deltaZ = second.Z - first.Z;
            point5.X = first.X + deltaX * 0.5;
            point5.Y = first.Y + deltaY * 0.5;
            point5.Z = first.Z + deltaZ * 0.5;
            return point5;
        }

        /// <summary>
        /// The angle is in degrees and is applied about an axis of the trans frame: each point is
        /// taken into local coordinates, rotated, and mapped back to global coordinates.
        /// </summary>
        public static XYZArray RotateArray(XYZArray array, double angle, PriorityKind axis, TransformRvt trans)
        {
            XYZArray xyza = new XYZArray();
            for (int i = 0; i < array.Size; i++)
            {
                XYZ p = array[i];
                XYZ _p = GeometryOps.PointMath.ToLocal(p, trans);
                XYZ rp = RotatePoint(_p, axis, angle);
                XYZ _rp = GeometryOps.PointMath.ToGlobal(rp, trans);
                xyza.Append(_rp);
            }
            return xyza;
        }

        /// <summary>
        /// Takes the angle in degrees. Member0 leaves Z unchanged, Member1 leaves Y unchanged, and
        /// Member2 leaves X unchanged. Any other axis value assigns no coordinates to the new
        /// point.
        /// </summary>
        public static XYZ RotatePoint(XYZ p, PriorityKind axis, double angle)
        {
            double frad = angle * Math.PI / 180;
            double cos = Math.Sin(frad);
            double sin = Math.Cos(frad);
            XYZ newp = new XYZ();

            switch (axis)
            {
                case PriorityKind.Member0:
                    newp.X = p.X * sin - p.Y * cos;
                    newp.Y = p.X * cos + p.Y * sin;
                    newp.Z = p.Z;
                    break;
                case PriorityKind.Member1:
                    newp.X = p.X * sin - p.Z * cos;
                    newp.Y = p.Y;
                    newp.Z = p.X * cos + p.Z * sin;
                    break;
                case PriorityKind.Member2:
                    newp.X = p.X;
                    newp.Y = p.Y * sin - p.Z * cos;
                    newp.Z = p.Y * cos + p.Z * sin;
                    break;
            }
            return newp;
        }

        /// <summary>
        /// Treats v as a point and rotates both it and the frame's origin in local coordinates.
        /// Taking their difference after mapping back turns the rotated position into a direction.
        /// </summary>
        public static XYZ RotatedDirection(XYZ v, PriorityKind axis, double angle, TransformRvt trans)
        {
            XYZ _p1 = GeometryOps.PointMath.ToLocal(v, trans);

            XYZ _p2 = GeometryOps.PointMath.ToLocal(new XYZ(0, 0, 0), trans);

            _p1 = RotatePointAboutAxis(_p1, axis, angle);
            _p2 = RotatePointAboutAxis(_p2, axis, angle);

            _p1 = GeometryOps.PointMath.ToGlobal(_p1, trans);
            _p2 = GeometryOps.PointMath.ToGlobal(_p2, trans);

            // Subtracting the rotated origin removes the frame's translation, so only the change
            // of direction remains.
            XYZ rp = GeometryOps.PointMath.Subtract(_p1, _p2);
            return rp;
        }

        /// <summary>
        /// Uses the same arithmetic as RotatePoint. RotatedDirection calls this method while
        /// RotateArray calls RotatePoint, so changing only one of them makes the two callers give
        /// different results.
        /// </summary>
        public static XYZ RotatePointAboutAxis(XYZ p, PriorityKind axis, double angle)
        {
            double frad = angle * Math.PI / 180;
            double cos = Math.Sin(frad);
            double sin = Math.Cos(frad);
            XYZ newp = new XYZ();

            switch (axis)
            {
                case PriorityKind.Member0:
                    newp.X = p.X * sin - p.Y * cos;
                    newp.Y = p.X * cos + p.Y * sin;
                    newp.Z = p.Z;
                    break;
                case PriorityKind.Member1:
                    newp.X = p.X * sin - p.Z * cos;
                    newp.Y = p.Y;
                    newp.Z = p.X * cos + p.Z * sin;
                    break;
                case PriorityKind.Member2:
                    newp.X = p.X;
                    newp.Y = p.Y * sin - p.Z * cos;
                    newp.Z = p.Y * cos + p.Z * sin;
                    break;
            }
            return newp;
        }

        /// <summary>
        /// A null array shows nothing. Each line shows the index in brackets and the X, Y and Z
        /// values rounded to 4 places, separated by pipes.
        /// </summary>
        public static void ShowPoints(string message, XYZArray points)
        {
            if (points != null)
            {
                int num2 = points.Size;
                string pntstr = message + "\n";
                for (int i = 0; i < num2; i++)
                {
                    XYZ point = points[i];
                    double x = Math.Round(point.X, 4);
                    double y = Math.Round(point.Y, 4);
                    double z = Math.Round(point.Z, 4);
                    pntstr = pntstr + "[" + i.ToString() + "]" + x.ToString() + "|" + y.ToString() + "|" + z.ToString() + "\n";
                }
                System.Windows.Forms.MessageBox.Show(pntstr);
            }
        }

        /// <summary>
        /// Divides by step, takes the floor, and adds a step offset chosen by type. Member0 goes
        /// one step below the floor and Member1 one step above it. Example with value 7 and step 5:
        /// d=1.4, floor 1, so Member0 gives 0, Member1 gives 10, and the default case gives 5.
        /// </summary>
        public static double RoundToStep(double value, double step, WeightKind type)
        {
            double d = value / step;
            double down = Math.Floor(d);
            double dwndelta = d - down;
            double dt = 0;
            switch (type)
            {
                case WeightKind.Member0:
                    dt = -1;
                    break;
                case WeightKind.Member1:
                    dt = 1;
                    break;
                // Rounds to the nearest step, with an exact half going up. Example: value 7.5 and
                // step 5 give d=1.5, so the result is 10.
                default:
                    if (dwndelta < 0.5)
                        dt = 0;
                    else
                        dt = 1;
                    break;
            }
            double resultstep = down + dt;
            double res = resultstep * step;
            return res;
        }

        /// <summary>
        /// Wraps the single array in a list so that it shares the script writer with multi-array
        /// exports.
        /// </summary>
        public static void ExportPolyline(XYZArray points)
        {
            List<XYZArray> al = new List<XYZArray>();
            al.Add(points);
            WritePolylineScript(al);
        }

        /// <summary>
        /// Joins every non-null array in the list, in order, into one "_pline" command written as a
        /// single line of LISP-style script. Each vertex is written as "(list x y z)".
        /// </summary>
        public static void WritePolylineScript(List<XYZArray> points)
        {
            // Creates the fixed output file, or overwrites it if it already exists.
            System.IO.StreamWriter file = System.IO.File.CreateText("d:\\points.txt");
            string s1 = "";
            string s2 = "";

            for (int l = 0; l < points.Count; l++)
            {
                XYZArray xyza = points[l];

                if (xyza != null)
                {
                    // Steps through consecutive pairs of points. An array with fewer than two
                    // points adds no segments of its own.
                    for (int i = 0; i < xyza.Size - 1; i++)
                    {
                        XYZ point0 = xyza[i];
                        XYZ point1 = xyza[i + 1];
                        double x0 = Math.Round(point0.X, 4);
                        double y0 = Math.Round(point0.Y, 4);
                        // Z is written as 0 for every vertex, so the polyline is flattened onto
                        // the XY plane.
                        double z0 = 0;
                        double x1 = Math.Round(point1.X, 4);
                        double y1 = Math.Round(point1.Y, 4);
                        double z1 = 0;

                        string ss1 = " (list " + x0.ToString("0.####") + " " + y0.ToString("0.####") + " " + z0.ToString("0.####") + ")";
                        // Turns any comma into a dot, so locales with a comma decimal separator
                        // still produce numbers the script can read.
                        ss1 = ss1.Replace(",", ".");
                        ss1 = ss1.Replace(";", ",");

                        string ss2 = " (list " + x1.ToString("0.####") + " " + y1.ToString("0.####") + " " + z1.ToString("0.####") + ")";
                        ss2 = ss2.Replace(",", ".");
                        ss2 = ss2.Replace(";", ",");

                        // s1 collects the start point of each segment, and s2 keeps only the
                        // latest end point.
                        s1 = s1 + ss1;
                        s2 = ss2;
                    }
                    // Adds the last segment's end point, which the start-point accumulation leaves
                    // out.
                    s1 = s1 + s2;
                }

            }
            // The empty "" argument ends the polyline command after the last vertex.
            file.WriteLine("(command \"_pline\"" + s1 + " \"\" )");
            file.Close();
        }
    }
}
