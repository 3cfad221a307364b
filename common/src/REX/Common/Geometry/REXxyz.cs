namespace REX.Common.Geometry
{
    /// <summary>
    /// A point (or vector) of a section contour.
    /// </summary>
    public class REXxyz
    {
        public double x;
        public double y;
        public double z;

        public REXxyz()
        {
        }

        public REXxyz(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public REXxyz(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
