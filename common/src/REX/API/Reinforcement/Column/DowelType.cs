namespace REX.API.Reinforcement.Column
{
    /// <summary>
    /// Where the column dowels stand.
    /// </summary>
    public enum DowelType
    {
        Left,
        Right,
        Double,
        DoubleImpostWidth
    }
}
