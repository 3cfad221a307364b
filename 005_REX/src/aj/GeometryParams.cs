namespace aj
{
    /// <summary>
    /// Section of the parapet handed to the drawing: the outline (flat x, y, z points, metres), the
    /// shape and the layout of its bars.
    /// </summary>
    internal class GeometryParams
    {
        public double[] Outline;
        public REX.DReinfParapet.TypeShape ShapeType;
        public int ShapeVariant;
    }
}
