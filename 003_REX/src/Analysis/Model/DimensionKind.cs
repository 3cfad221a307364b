namespace DimensionTypes
{
    /// <summary>
    /// Shape of the footing cross-section: rectangular edges or tapered (sloped) top.
    /// </summary>
    internal enum DimensionKind
    {
        Rectangular = 0,
        Tapered = 1
    }
}
