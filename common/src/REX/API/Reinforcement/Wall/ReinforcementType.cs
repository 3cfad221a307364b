namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Kind of wall reinforcement.
    /// </summary>
    public enum ReinforcementType
    {
        Standard,
        Seismic
    }
}
