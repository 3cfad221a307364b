namespace REX.Common.Geometry
{
    /// <summary>
    /// Dimensions of a recognised section, in the section's own axes: b along x, h along y.
    /// Rectangle: b, h. Circle: rad (b = h = 2 rad). Trapezium: b bottom width, h height,
    /// hadd/hadd2 heights of the vertical left/right ends (also tf/tf2), w/w2 horizontal run of
    /// the left/right slopes. L and T: b, h, tf thickness of the horizontal leg (flange, width bf),
    /// tw thickness of the vertical leg (web).
    /// </summary>
    public class REXSectionDimens
    {
        public double b;
        public double b2;
        public double bf;
        public double bf2;
        public double h;
        public double hadd;
        public double hadd2;
        public double r;
        public double r2;
        public double rad;
        public double tf;
        public double tf2;
        public double tw;
        public double w;
        public double w2;
    }
}
