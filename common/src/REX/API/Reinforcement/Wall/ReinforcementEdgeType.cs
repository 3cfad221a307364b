namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Bars at a wall edge.
    /// </summary>
    public enum ReinforcementEdgeType
    {
        ReinforcementEdgeSimple,
        ReinforcementEdgeDouble
    }
}
