/*
 * Holds an axis-aligned box as Min and Max corners and reports its extent along each axis. The
 * two-point constructor copies both corners; the empty constructor leaves them null, so the Len
 * properties throw until the corners are set.
 */
namespace Rcad.Common
{
    public class RCADBoundary
    {
        public RCADPoint Min;
        public RCADPoint Max;
        public RCADBoundary()
        {

        }
        public RCADBoundary(RCADPoint _pmin, RCADPoint _pmax)
        {
            Min = new RCADPoint(_pmin);
            Max = new RCADPoint(_pmax);

        }
        public double LenX
        {
            get { return Max.X - Min.X; }
        }
        public double LenY
        {
            get { return Max.Y - Min.Y; }
        }
        public double LenZ
        {
            get { return Max.Z - Min.Z; }
        }

    }
}
