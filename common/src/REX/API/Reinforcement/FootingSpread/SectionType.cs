namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Section of a spread footing.
    /// </summary>
    public enum SectionType
    {
        RECTANGULAR,
        TRAPEZOIDAL,
        T
    }
}
