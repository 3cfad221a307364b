/*
 * Finds fillet centers by offsetting two lines and intersecting them, and thins flat coordinate
 * arrays by dropping middle points whose neighbouring segments point the same way. The two center
 * methods build the same construction, and the offset variant also reports the combined offset
 * vector. Both read the shared isMirrored flag. RemoveCollinearPoints calls AreCollinear on each
 * consecutive triple.
 */
using Rcad.Common;
using System;
using System.Linq;
using System.Windows;

namespace App.Geometry.Fillets
{
    internal partial class ConnectorRouter
    {

        private RCADPoint FindFilletCenter( RCADVector a, RCADPoint b, RCADPoint c, double c1, double t1, double t2, Boolean p1, Boolean p2)
        {
            // Missing geometry or any width that is zero or negative yields null instead of a
            // center.
            if (a==null || b==null || c==null || c1<=0 || t1<=0 || t2<=0)
                return null; 

            // When isMirrored is set, both side flags are inverted, so each offset moves to the
            // other side of its line.
            if (isMirrored)
            {
                p1 = !p1;
                p2 = !p2;
            }

            RCADVector v = a;

            RCADVector vp = new RCADVector(b, c);
            // The first line moves along its unit normal by half of c1 plus t2; for example c1=4
            // and t2=2 give a shift of 3.
            RCADVector vShift = v.Normal.Unitary * 0.5 * (c1  + t2); 
            if (p1) vShift = -vShift; 

            // The second line runs from b toward c and moves by half of t1 plus t2, with p2
            // choosing the side.
            RCADVector vpShift = vp.Normal.Unitary * 0.5 * (t1 + t2);
            if (p2) vpShift = -vpShift;

            RCADPoint pp1 = v.Start + vShift;
            RCADLine line1 = v.ToLine();
            line1.MoveTo(pp1); 

            RCADPoint pp2 = b + vpShift;
            RCADLine line2 = vp.ToLine();
            line2.MoveTo(pp2);

            // The center is where the two shifted lines cross.
            RCADPoint pSect = RCADGeom.Intersection(line1, line2);

            return pSect; 
        }

        private RCADPoint FindFilletCenterWithOffset( RCADVector a, RCADPoint b, RCADPoint c, double c1, double t1, double t2, Boolean p1, Boolean p2, ref RCADVector shift )
        {
            if (a==null || b==null || c==null || c1<=0 || t1<=0 || t2<=0)
            {
                shift = null;
                return null;
            }
            if (isMirrored)
            {
                p1 = !p1;
                p2 = !p2;
            }

            RCADVector v = a;

            RCADVector vp = new RCADVector( b, c );
            RCADVector vShift = v.Normal.Unitary * 0.5 * ( c1  + t2 ); 
            if ( p1 ) 
                vShift = -vShift; 

            RCADVector vpShift = vp.Normal.Unitary * 0.5 * ( t1 + t2 );
            if ( p2 ) 
                vpShift = -vpShift;

            RCADPoint pp1 = v.Start + vShift;
            RCADLine line1 = v.ToLine();
            line1.MoveTo( pp1 ); 

            RCADPoint pp2 = b + vpShift;
            RCADLine line2 = vp.ToLine();
            line2.MoveTo( pp2 );

            RCADPoint pSect = RCADGeom.Intersection(line1, line2);

            // The caller receives the sum of both offset vectors alongside the center.
            shift = vShift + vpShift; 

            return pSect; 
        }


        private double PointDistance(RCADPoint p1, RCADPoint p2)
        {
            // A missing point reports double.MaxValue, so it is never smaller than a real
            // distance.
            if (p1 == null || p2 == null) 
                return double.MaxValue; 

            RCADVector v = new RCADVector(p1, p2);
            return v.Length;
        }

        private bool RemoveCollinearPoints(ref double[] pts)
        {
            RCADPointArray pa = new RCADPointArray(pts);
            bool res = false;

            // After each removal i returns to 0 and the scan starts over. The loop ends only when
            // no consecutive triple remains collinear. The return value tells whether any point
            // was dropped.
            for (int i = 0; i < pa.Count - 2; )
            {
                RCADPoint p0 = pa[i];
                RCADPoint p1 = pa[i + 1];
                RCADPoint p2 = pa[i + 2];
                if (AreCollinear(p0, p1, p2))
                {
                    pa.RemoveAt(i + 1);
                    i = 0;
                    res = true;
                }
                else
                {
                    i++;
                }
            }
            pts = pa.ToArray();
            return res;
        }

        private Boolean AreCollinear(RCADPoint p1, RCADPoint p2, RCADPoint p3)
        {
            // Tolerance for comparing segment directions, in radians.
            double epsilon = 0.03; //[rad]

            RCADVector v1 = new RCADVector(p1, p2);
            RCADVector v2 = new RCADVector(p2, p3);
            double a1 = v1.Angle();
            // Angles just under 2π become small negatives, so directions on either side of zero
            // compare as close; 6.27 becomes about -0.013.
            if (a1 >= 2 * Math.PI - epsilon)
                a1 -= 2 * Math.PI; 
            if (a1 < (-epsilon))
                a1 += 2 * Math.PI;

            double a2 = v2.Angle();
            if (a2 >= 2 * Math.PI - epsilon)
                a2 -= 2 * Math.PI; 
            if (a2 < (-epsilon))
                a2 += 2 * Math.PI;

            // paralel
            if (Math.Abs(a1 - a2) < epsilon)
                return true;
            // Only matching directions count, so a segment that doubles back, with angles about π
            // apart, is kept.
            return false;
        }
    }
}
