namespace ZijtcIrsN6hNhkFHSZ5
{
    /// <summary>
    /// Builds the drawing record of a bent bar from its points on the axis and its bar kind. The
    /// drawing places the bar on its axis, so the cover and whether the bar is open do not change
    /// the record (a closed bar already repeats its first point).
    /// </summary>
    internal class VyO4hErI4HgEZrwmRUG
    {
        private readonly double[] points;
        private readonly int pointCount;
        private readonly double diameter;
        private readonly string steel;
        private readonly double bendDiameter;
        private readonly int startHook;
        private readonly int endHook;
        private readonly int barType;

        public VyO4hErI4HgEZrwmRUG(double[] points, int pointCount, bool open, double diameter, string steel, double cover, double bendDiameter, double stirrupBendDiameter, int startHook, int endHook, int barType)
        {
            this.points = points;
            this.pointCount = pointCount;
            this.diameter = diameter;
            this.steel = steel;
            this.bendDiameter = bendDiameter;
            this.startHook = startHook;
            this.endHook = endHook;
            this.barType = barType;
        }

        public XC58NfrctA3kQd6Tq5B.StirrupInfo yj()
        {
            XC58NfrctA3kQd6Tq5B.StirrupInfo stirrup = new XC58NfrctA3kQd6Tq5B.StirrupInfo();
            double[] axis = new double[System.Math.Min(pointCount * 3, points.Length)];
            System.Array.Copy(points, axis, axis.Length);
            stirrup.Points = axis;
            stirrup.BarType = barType;
            stirrup.StartHook = startHook;
            stirrup.EndHook = endHook;
            stirrup.fhGTvNooE = steel;
            stirrup.kTvRHEk2E = diameter;
            stirrup.Wf3iawFaX = bendDiameter;
            return stirrup;
        }
    }
}
