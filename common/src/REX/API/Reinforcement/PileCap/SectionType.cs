namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Kind of pile cap.
    /// </summary>
    public enum SectionType
    {
        Contour,
        Complete,
        Triangular
    }
}
