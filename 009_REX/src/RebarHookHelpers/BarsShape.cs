namespace RebarHookHelpers
{
    /// <summary>
    /// Base of the bar shapes (a bar's segments, polar segments, hook orientations and bending specs are added by
    /// the shape itself).
    /// </summary>
    internal class BarsShape
    {
    }

    /// <summary>
    /// One segment of a bar shape's outline.
    /// </summary>
    internal class ColumnContour
    {
    }
}
