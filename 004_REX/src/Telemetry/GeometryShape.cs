namespace Telemetry
{
    /// <summary>
    /// Section of the column in the design model.
    /// </summary>
    internal enum GeometryShape
    {
        Rectangular,
        Circular,
        Other
    }
}
