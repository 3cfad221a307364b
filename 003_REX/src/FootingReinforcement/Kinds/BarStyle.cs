namespace FootingReinforcement
{
    /// <summary>
    /// Layout of the bottom reinforcement: Length, main bars across the width only; Both, closed
    /// bars (stirrups) round the section only; Width, the main bars and stirrups round the wall
    /// head, with bars along the footing inside them. The pages, the data and the bar layout
    /// each name the three layouts their own way.
    /// </summary>
    internal enum BarStyle
    {
        Both = 0,
        Alternate = Both,
        Stirrup = Both,

        Length = 1,
        Straight = Length,
        None = Length,
        /// <summary>Set for a tapered section, which takes main bars only.</summary>
        Inclined = Length,

        Width = 2,
        Combined = Width,
        Pedestal = Width
    }
}
