namespace CurveGeometry
{
    /// <summary>How a frame of bars closes: open, closed, interrupted at a node, or lapped at its start or end.</summary>
    internal enum ClosureMode
    {
        Open,
        Closed,
        Interrupted,
        LappedStart,
        LappedEnd
    }
}
