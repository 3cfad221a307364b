namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Section of the piles.
    /// </summary>
    public enum PileType
    {
        Circle,
        Rectangle
    }
}
