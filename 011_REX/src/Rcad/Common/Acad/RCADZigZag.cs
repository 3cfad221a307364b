/*
 * Turns the first two points of a polyline into a six-point break-line symbol. The line is
 * extended by ziglen beyond each end, and a zigzag sits at the middle, offset by ziglen on either
 * side along Normal. The computed points replace ObjPoints, and drawing is left to RCADPolyline.
 */
namespace Rcad.Common.Acad
{
    public class RCADZigZag:RCADPolyline
    {

        internal RCADZigZag(RCADSystem sys, string area, RCADPointArray pta, double ziglen) :
            base(sys,area,pta)
        {
            // Only pta[0] and pta[1] are read; any further points are ignored.
            RCADVector vec1 = new RCADVector(pta[0], pta[1]);
            RCADPointArray pts = new RCADPointArray();
            RCADVector vec = vec1.Unitary * ziglen;
            pts.Add(pta[0] - vec.ToPoint());
            vec = 0.5 * vec1 - 0.5 * ziglen * vec1.Unitary;
            pts.Add(pta[0] + vec.ToPoint());
            vec = 0.5 * vec1 + ziglen * vec1.Normal;
            pts.Add(pta[0]+vec.ToPoint());
            vec = 0.5 * vec1 - ziglen * vec1.Normal;
            pts.Add(pta[0] + vec.ToPoint());
            vec = 0.5 * vec1 + 0.5 * ziglen * vec1.Unitary;
            pts.Add(pta[0] + vec.ToPoint());
            vec = vec1.Unitary * ziglen;
            pts.Add(pta[1] + vec.ToPoint());
            ObjPoints = new RCADPointArray(pts);
            
        }
        internal override long DrawEntity()
        {
            return base.DrawEntity();
        }

    }
}
