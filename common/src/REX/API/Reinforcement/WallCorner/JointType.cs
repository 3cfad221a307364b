namespace REX.API.Reinforcement.WallCorner
{
    /// <summary>
    /// How the walls meet.
    /// </summary>
    public enum JointType
    {
        Corner,
        TShape,
        Cross
    }
}
