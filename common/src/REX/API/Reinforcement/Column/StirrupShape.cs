namespace REX.API.Reinforcement.Column
{
    /// <summary>
    /// Hook angles of a stirrup.
    /// </summary>
    public enum StirrupShape
    {
        RightAngle135,
        RightAngle90,
        RightAngle90_135,
        RightAngle135_90
    }
}
