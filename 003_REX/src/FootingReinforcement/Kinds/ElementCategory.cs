namespace FootingReinforcement
{
    /// <summary>Kinds of host element a part reinforces.</summary>
    internal enum ElementCategory
    {
        ContinuousFooting = 0,
        SpreadFooting = 1
    }

    /// <summary>Which elements a validation accepts.</summary>
    internal enum ElementFilter
    {
        Footing = 0,
        Any = 1
    }

    /// <summary>How much of the footing geometry is read: only the footing, or the footing and what stands on it.</summary>
    internal enum SectionLoadMode
    {
        FootingOnly = 0,
        Full = 1
    }
}
