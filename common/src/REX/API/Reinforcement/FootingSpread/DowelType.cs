namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Shape of the dowels.
    /// </summary>
    public enum DowelType
    {
        STRAIGHT,
        RIGHT,
        DIAGONAL
    }
}
