namespace BarArrangements
{
    /// <summary>
    /// Arrangement of the dowels: one continuous U-shaped bar under the wall, or two separate
    /// L-shaped bars, one at each face of the wall.
    /// </summary>
    internal enum AnalysisMode
    {
        Continuous = 0,
        Straight = Continuous,
        Standard = Continuous,
        None = Continuous,

        Separate = 1,
        Combined = Separate,
        Extended = Separate,
        Split = Separate,
        Alternate = Separate
    }
}
