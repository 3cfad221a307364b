namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Section of a continuous footing.
    /// </summary>
    public enum SectionType
    {
        Rectangular,
        Trapeze,
        Triangle
    }
}
