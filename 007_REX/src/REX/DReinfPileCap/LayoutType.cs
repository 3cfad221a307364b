namespace REX.DReinfPileCap
{
    /// <summary>
    /// Plan layout of the cap: rectangular or triangular (the drawing calls them regular and
    /// polygonal).
    /// </summary>
    public enum LayoutType
    {
        Undefined = 0,
        Rectangular = 1,
        USER_REGULAR = Rectangular,
        Triangular = 2,
        USER_POLYGONAL = Triangular
    }
}
