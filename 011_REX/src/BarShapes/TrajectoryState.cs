namespace BarShapes
{
    /// <summary>
    /// One bar shape of a distribution: its points, hook directions and ends, diameter, steel
    /// name, bend diameters and material. Copying this struct shares its arrays.
    /// </summary>
    internal struct TrajectoryState
    {
    }
}
