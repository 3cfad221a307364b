namespace REX.Common.Geometry
{
    /// <summary>
    /// What a section contour is analysed for.
    /// </summary>
    public enum REXAnalizeType
    {
        AREAS,
        GEOMETRY,
        STEEL,
        atPolyline
    }
}
