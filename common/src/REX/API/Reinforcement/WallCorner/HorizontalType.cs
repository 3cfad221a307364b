namespace REX.API.Reinforcement.WallCorner
{
    /// <summary>
    /// Direction of the horizontal bars.
    /// </summary>
    public enum HorizontalType
    {
        PerpendicularToFirstWall,
        PerpendicularToSecondWall,
        PerpendicularToJointBisectrixBothSides,
        PerpendicularToJointBisectrixOneSide
    }
}
