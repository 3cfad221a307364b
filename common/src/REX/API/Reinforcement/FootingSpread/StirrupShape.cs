namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Shape of the pier stirrups.
    /// </summary>
    public enum StirrupShape
    {
        CLOSED
    }
}
