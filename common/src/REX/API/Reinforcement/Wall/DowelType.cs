namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Shape of a wall dowel.
    /// </summary>
    public enum DowelType
    {
        Straight,
        Bend90,
        Bend180
    }
}
