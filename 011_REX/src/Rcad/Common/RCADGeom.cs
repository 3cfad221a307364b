/*
 * Static 2D helpers working on RCADPoint, RCADVector and RCADLine. Angles are in radians, and the
 * intersections return null instead of throwing when the lines are parallel.
 */
using System;
using System.Linq;

namespace Rcad.Common
{
    public static class RCADGeom
    {
        /// <summary>
        /// Returns an angle in [0, 2π). Since 8*Atan(1) is 2π, a negative sine mirrors the
        /// arccosine: cos 0 and sin -1 give 2π - π/2 = 3π/2. A sine within 0.001 of zero counts as
        /// non-negative.
        /// </summary>
        public static double GetAngle(double dblCos,double dblSin)
        {
            double dblArcCos = ArcCos(dblCos);
            if (dblSin < 0 && System.Math.Abs(dblSin) > 0.001) dblArcCos = 8 * System.Math.Atan(1) - dblArcCos;
            return dblArcCos;
        }
        public static double ArcCos(double dblCos)
        {
            double dblArcCos;
            // Integer division makes this branch run for 1 <= |cos| < 2, snapping the result to 0
            // or π (4*Atan(1)). An input of 0.9999 gives 999/1000 = 0 and uses the Atan form of
            // acos, which needs |cos| < 1.
            if ((1 * (long)(System.Math.Abs(dblCos) * 1e3)) / 1000 == 1)
            {
                if (dblCos > 0)
                    dblArcCos = 0;
                else
                    dblArcCos = 4 * System.Math.Atan(1);
            }
            else
                dblArcCos = System.Math.Atan(-dblCos / System.Math.Sqrt(-dblCos * dblCos + 1)) + 2 * System.Math.Atan(1);
            return (dblArcCos);
        }
        /// <summary>
        /// Fewer than three points give null. Lines from the Mid of chords 0-1 and 1-2 along their
        /// Normal are intersected, so collinear points give parallel lines and a null result.
        /// </summary>
        public static RCADPoint CircleCenter(RCADPointArray ptaPoints)
        {
            if (ptaPoints.Count < 3) return null;
            RCADVector vec1 = new RCADVector(ptaPoints[0], ptaPoints[1]);
            RCADVector vec2 = new RCADVector(ptaPoints[1], ptaPoints[2]);
            RCADVector vec3 = new RCADVector(vec1.Mid, vec1.Mid + vec1.Normal);
            RCADVector vec4 = new RCADVector(vec2.Mid, vec2.Mid + vec2.Normal);
            return Intersection(vec3,vec4);
        }
        public static RCADPoint Intersection(RCADVector _vec1, RCADVector _vec2)
        {
            // Each segment becomes a1*x + a2*y + a3 = 0 through its two points, and the pair is
            // solved by Cramer's rule; a zero determinant means the input is parallel or
            // degenerate. Example: (0,0)-(1,0) and (2,0)-(2,1) give res 1 and the point (2,0). Z
            // is taken from the first vector.
            double a1 = _vec1.End.Y - _vec1.Start.Y;
            double a2 = -(_vec1.End.X - _vec1.Start.X);
            double a3 = _vec1.Start.Y * (_vec1.End.X - _vec1.Start.X) - _vec1.Start.X * (_vec1.End.Y - _vec1.Start.Y);

            double b1 = _vec2.End.Y - _vec2.Start.Y;
            double b2 = -(_vec2.End.X - _vec2.Start.X);
            double b3 = _vec2.Start.Y * (_vec2.End.X - _vec2.Start.X) - _vec2.Start.X * (_vec2.End.Y - _vec2.Start.Y);

            double res = a1 * b2 - b1 * a2;
            if (res == 0) return null;
            return new RCADPoint((a2 * b3 - b2 * a3) / res, (a3 * b1 - b3 * a1) / res, _vec1.Z);
        }
        public static RCADPoint Intersection(RCADLine line1, RCADLine line2)
        {
            // Solves A*x + B*y + C = 0 for both lines, the same form MoveTo keeps; the result
            // always has Z 0.
            double denom = line1.A * line2.B - line2.A * line1.B;
            if (denom == 0) return null;
            double x = -line1.C * line2.B +line2.C * line1.B;
            double y = -line1.A * line2.C +line2.A * line1.C;
            return new RCADPoint(x/denom,y/denom);
        }
    }
}
