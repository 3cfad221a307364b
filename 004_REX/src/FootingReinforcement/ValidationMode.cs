namespace FootingReinforcement
{
    /// <summary>
    /// What the footing model checks: the footings alone, or the footings with the column on each.
    /// </summary>
    internal enum ValidationMode
    {
        Footing,
        FootingAndColumn
    }
}
