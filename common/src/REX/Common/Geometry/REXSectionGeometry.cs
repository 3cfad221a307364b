using System;
using System.Collections.Generic;

namespace REX.Common.Geometry
{
    /// <summary>
    /// Recognises the shape of a closed planar section contour (x, y) and measures it.
    /// The section's x axis is taken from its longest edge, turned into (-45, 45] degrees.
    /// </summary>
    public class REXSectionGeometry
    {
        private const double RelativeTolerance = 1e-6;
        private const double CircleTolerance = 0.01;
        private const int MinCirclePoints = 8;

        public REXSectionParams Params;

        public REXSectionGeometry()
        {
            Params = new REXSectionParams();
        }

        /// <summary>
        /// Analyses the contour. Returns false (type IS_NULL) when it does not enclose an area.
        /// </summary>
        public bool Analyse(List<REXxyz> contour, REXAnalizeType analizeType)
        {
            Params = new REXSectionParams();
            if (contour == null)
                return false;
            Params.Contour = new List<REXxyz>(contour);

            List<REXxyz> points = Distinct(contour);
            if (points.Count < 3)
                return false;
            double scale = Extent(points);
            if (scale <= 0)
                return false;
            double tol = scale * RelativeTolerance;
            if (Math.Abs(SignedArea(points)) < tol * scale)
                return false;

            if (points.Count >= MinCirclePoints && IsCircle(points))
                return true;

            points = RemoveCollinear(points, tol);
            if (points.Count < 3)
                return false;
            if (SignedArea(points) < 0)
                points.Reverse();

            SetAngle(points);
            List<REXxyz> local = Rotate(points, -Params.angle);
            double minX, minY, maxX, maxY;
            Bounds(local, out minX, out minY, out maxX, out maxY);
            Params.Dimens.b = maxX - minX;
            Params.Dimens.h = maxY - minY;

            if (IsOrthogonal(local, tol))
            {
                if (local.Count == 4)
                    Params.type = REXSectionType.IS_RECT;
                else if (local.Count == 6)
                    MeasureL(local, tol, minX, minY, maxX, maxY);
                else if (local.Count == 8)
                    MeasureT(local, tol, minX, minY, maxX, maxY);
                else
                    Params.type = REXSectionType.IS_POLYGON;
            }
            else if (!MeasureTrapezium(local, tol, minX, minY, maxX, maxY))
            {
                Params.type = REXSectionType.IS_POLYGON;
            }
            return true;
        }

        private bool IsCircle(List<REXxyz> points)
        {
            double cx = 0, cy = 0;
            foreach (REXxyz p in points)
            {
                cx += p.x;
                cy += p.y;
            }
            cx /= points.Count;
            cy /= points.Count;
            double mean = 0;
            foreach (REXxyz p in points)
                mean += Distance(p.x, p.y, cx, cy);
            mean /= points.Count;
            if (mean <= 0)
                return false;
            foreach (REXxyz p in points)
            {
                if (Math.Abs(Distance(p.x, p.y, cx, cy) - mean) > mean * CircleTolerance)
                    return false;
            }
            Params.type = REXSectionType.IS_CIRCLE;
            Params.Dimens.rad = mean;
            Params.Dimens.b = 2 * mean;
            Params.Dimens.h = 2 * mean;
            return true;
        }

        /// <summary>
        /// Takes the direction of the longest edge and turns it by quarter turns into (-45, 45].
        /// </summary>
        private void SetAngle(List<REXxyz> points)
        {
            double longest = -1, angle = 0;
            for (int i = 0; i < points.Count; i++)
            {
                REXxyz a = points[i], b = points[(i + 1) % points.Count];
                double len = Distance(a.x, a.y, b.x, b.y);
                if (len > longest)
                {
                    longest = len;
                    angle = Math.Atan2(b.y - a.y, b.x - a.x);
                }
            }
            int quarters = 0;
            while (angle > Math.PI / 4 + 1e-9)
            {
                angle -= Math.PI / 2;
                quarters++;
            }
            while (angle <= -Math.PI / 4 + 1e-9)
            {
                angle += Math.PI / 2;
                quarters++;
            }
            Params.angle = angle;
            Params.turned = quarters % 2 == 1;
        }

        private static bool IsOrthogonal(List<REXxyz> local, double tol)
        {
            for (int i = 0; i < local.Count; i++)
            {
                REXxyz a = local[i], b = local[(i + 1) % local.Count];
                if (Math.Abs(a.x - b.x) > tol && Math.Abs(a.y - b.y) > tol)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// L: one corner of the bounding box is cut away. tf is the thickness of the horizontal
        /// leg, tw the thickness of the vertical leg.
        /// </summary>
        private void MeasureL(List<REXxyz> local, double tol, double minX, double minY, double maxX, double maxY)
        {
            REXxyz inner = null;
            foreach (REXxyz p in local)
            {
                if (Math.Abs(p.x - minX) > tol && Math.Abs(p.x - maxX) > tol
                    && Math.Abs(p.y - minY) > tol && Math.Abs(p.y - maxY) > tol)
                    inner = p;
            }
            if (inner == null)
            {
                Params.type = REXSectionType.IS_POLYGON;
                return;
            }
            Params.type = REXSectionType.IS_CHS;
            Params.Dimens.tf = Math.Min(inner.y - minY, maxY - inner.y);
            Params.Dimens.tw = Math.Min(inner.x - minX, maxX - inner.x);
            Params.Dimens.bf = Params.Dimens.b;
        }

        /// <summary>
        /// T: a flange along the whole width at the top or bottom and a web from it. tf is the
        /// flange thickness, tw the web thickness, bf the flange width.
        /// </summary>
        private void MeasureT(List<REXxyz> local, double tol, double minX, double minY, double maxX, double maxY)
        {
            List<double> innerY = new List<double>();
            List<double> innerX = new List<double>();
            foreach (REXxyz p in local)
            {
                if (Math.Abs(p.x - minX) > tol && Math.Abs(p.x - maxX) > tol)
                {
                    innerX.Add(p.x);
                    if (Math.Abs(p.y - minY) > tol && Math.Abs(p.y - maxY) > tol)
                        innerY.Add(p.y);
                }
            }
            if (innerY.Count != 2 || innerX.Count != 4 || Math.Abs(innerY[0] - innerY[1]) > tol)
            {
                Params.type = REXSectionType.IS_POLYGON;
                return;
            }
            innerX.Sort();
            Params.type = REXSectionType.IS_CREST;
            Params.Dimens.tf = Math.Min(innerY[0] - minY, maxY - innerY[0]);
            Params.Dimens.tw = innerX[innerX.Count - 1] - innerX[0];
            Params.Dimens.bf = Params.Dimens.b;
        }

        /// <summary>
        /// Trapezium: the bottom edge spans the whole width, the top edge is flat, and each side
        /// rises vertically by hadd (left) / hadd2 (right) and then slopes inwards by w / w2.
        /// </summary>
        private bool MeasureTrapezium(List<REXxyz> local, double tol, double minX, double minY, double maxX, double maxY)
        {
            if (local.Count < 4 || local.Count > 6)
                return false;
            int bottom = -1;
            for (int i = 0; i < local.Count; i++)
            {
                REXxyz a = local[i], b = local[(i + 1) % local.Count];
                if (Math.Abs(a.y - minY) < tol && Math.Abs(b.y - minY) < tol
                    && Math.Abs(Math.Min(a.x, b.x) - minX) < tol && Math.Abs(Math.Max(a.x, b.x) - maxX) < tol)
                    bottom = i;
            }
            if (bottom < 0)
                return false;

            // Counter-clockwise from the bottom edge: right side up, top edge, left side down.
            List<REXxyz> walk = new List<REXxyz>();
            for (int i = 1; i <= local.Count; i++)
                walk.Add(local[(bottom + i) % local.Count]);
            // walk[0] is the bottom-right corner, walk[Count-1] the bottom-left corner.
            int k = 1;
            double hadd2 = 0, hadd = 0;
            if (Math.Abs(walk[k].x - maxX) < tol && walk[k].y < maxY - tol)
            {
                hadd2 = walk[k].y - minY;
                k++;
            }
            if (k + 1 >= walk.Count)
                return false;
            REXxyz topRight = walk[k], topLeft = walk[k + 1];
            if (Math.Abs(topRight.y - maxY) > tol || Math.Abs(topLeft.y - maxY) > tol || topLeft.x > topRight.x + tol)
                return false;
            k += 2;
            if (k < walk.Count - 1)
            {
                if (Math.Abs(walk[k].x - minX) > tol)
                    return false;
                hadd = walk[k].y - minY;
                k++;
            }
            if (k != walk.Count - 1)
                return false;
            if (Math.Abs(topLeft.x - minX) < tol && Math.Abs(topRight.x - maxX) < tol)
                return false;

            // A side that is vertical all the way up rises by the whole height.
            if (Math.Abs(topLeft.x - minX) < tol)
                hadd = maxY - minY;
            if (Math.Abs(topRight.x - maxX) < tol)
                hadd2 = maxY - minY;
            Params.type = REXSectionType.IS_TRAPEZIUM;
            Params.Dimens.hadd = hadd;
            Params.Dimens.hadd2 = hadd2;
            Params.Dimens.tf = hadd;
            Params.Dimens.tf2 = hadd2;
            Params.Dimens.w = topLeft.x - minX;
            Params.Dimens.w2 = maxX - topRight.x;
            Params.Dimens.b2 = topRight.x - topLeft.x;
            return true;
        }

        private static List<REXxyz> Distinct(List<REXxyz> contour)
        {
            List<REXxyz> points = new List<REXxyz>();
            double scale = Extent(contour);
            double tol = scale * RelativeTolerance;
            foreach (REXxyz p in contour)
            {
                if (p == null)
                    continue;
                if (points.Count == 0 || Distance(p.x, p.y, points[points.Count - 1].x, points[points.Count - 1].y) > tol)
                    points.Add(new REXxyz(p.x, p.y, p.z));
            }
            while (points.Count > 1 && Distance(points[0].x, points[0].y, points[points.Count - 1].x, points[points.Count - 1].y) <= tol)
                points.RemoveAt(points.Count - 1);
            return points;
        }

        private static List<REXxyz> RemoveCollinear(List<REXxyz> points, double tol)
        {
            List<REXxyz> result = new List<REXxyz>(points);
            bool removed = true;
            while (removed && result.Count > 3)
            {
                removed = false;
                for (int i = 0; i < result.Count; i++)
                {
                    REXxyz a = result[(i + result.Count - 1) % result.Count], p = result[i], b = result[(i + 1) % result.Count];
                    double len = Distance(a.x, a.y, b.x, b.y);
                    double cross = (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);
                    if (len > 0 && Math.Abs(cross) / len <= tol)
                    {
                        result.RemoveAt(i);
                        removed = true;
                        break;
                    }
                }
            }
            return result;
        }

        private static List<REXxyz> Rotate(List<REXxyz> points, double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            List<REXxyz> result = new List<REXxyz>();
            foreach (REXxyz p in points)
                result.Add(new REXxyz(p.x * c - p.y * s, p.x * s + p.y * c, p.z));
            return result;
        }

        private static void Bounds(List<REXxyz> points, out double minX, out double minY, out double maxX, out double maxY)
        {
            minX = minY = double.MaxValue;
            maxX = maxY = double.MinValue;
            foreach (REXxyz p in points)
            {
                minX = Math.Min(minX, p.x);
                minY = Math.Min(minY, p.y);
                maxX = Math.Max(maxX, p.x);
                maxY = Math.Max(maxY, p.y);
            }
        }

        private static double Extent(List<REXxyz> points)
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            bool any = false;
            foreach (REXxyz p in points)
            {
                if (p == null)
                    continue;
                any = true;
                minX = Math.Min(minX, p.x);
                minY = Math.Min(minY, p.y);
                maxX = Math.Max(maxX, p.x);
                maxY = Math.Max(maxY, p.y);
            }
            return any ? Math.Max(maxX - minX, maxY - minY) : 0;
        }

        private static double SignedArea(List<REXxyz> points)
        {
            double area = 0;
            for (int i = 0; i < points.Count; i++)
            {
                REXxyz a = points[i], b = points[(i + 1) % points.Count];
                area += a.x * b.y - b.x * a.y;
            }
            return area / 2;
        }

        private static double Distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }
}
