namespace REX.DReinfPileCap
{
    /// <summary>
    /// Layout of the bottom (and top) bars, stored as an integer in the data: the plain mesh over
    /// the whole cap (None), only the bars over the piles (Alternate) or both (Standard). The
    /// section builder and the automation interface use their own names for the same layouts.
    /// </summary>
    internal enum ArrangementKind
    {
        None = 0,
        Primary = None,
        Base = None,

        Alternate = 1,
        Secondary = Alternate,
        Oblique = Alternate,

        Standard = 2,
        Both = Standard
    }
}
