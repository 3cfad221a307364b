namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// How pins are spaced.
    /// </summary>
    public enum PinsDistributionType
    {
        Standard,
        Fit,
        Adjust
    }
}
