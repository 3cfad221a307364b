namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Layout of the main bottom bars.
    /// </summary>
    public enum ReinforcementType
    {
        Base,
        Oblique,
        Both
    }
}
