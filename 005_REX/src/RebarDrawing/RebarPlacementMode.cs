namespace RebarDrawing
{
    /// <summary>
    /// Where the bars of a drawing are placed: GnfqHt452, where none is assigned.
    /// </summary>
    internal enum RebarPlacementMode
    {
        GnfqHt452 = 0
    }
}
