namespace FootingReinforcement
{
    /// <summary>
    /// Layout of the bottom reinforcement. Width: bars across the width only. Length: closed
    /// bars (stirrups) round the section only. Both: bars across the width and stirrups round the
    /// wall head, with the bars along the footing inside them.
    /// </summary>
    internal enum BarStyle
    {
        Both = 0,
        Combined = Both,
        Pedestal = Both,

        Length = 1,
        Alternate = Length,
        Stirrup = Length,

        Width = 2,
        Straight = Width,
        None = Width,
        /// <summary>Set for a tapered section, which takes bars across its width.</summary>
        Inclined = Width
    }
}
