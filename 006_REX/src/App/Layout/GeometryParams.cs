namespace App.Layout
{
    /// <summary>
    /// Pile outline for the drawing (flat x, y, z list of the side view) and the pile cap height.
    /// </summary>
    internal struct GeometryParams
    {
        public double[] Contour;
        public double CapHeight;
    }

    /// <summary>
    /// Bar kinds used by the drawing; index i matches entry i of the drawing bar table.
    /// </summary>
    internal struct SteelParams
    {
        public BarDatabase.BarEntry[] Bars;
    }
}
