namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Shape of the bar ends.
    /// </summary>
    public enum BarShape
    {
        Horizontal,
        Vertical,
        Diagonal
    }
}
