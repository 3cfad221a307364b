namespace REX.API
{
    /// <summary>
    /// Gives the element-specific reinforcement definition (an IReinforcement<Element> object).
    /// </summary>
    public interface IReinforcement
    {
        object Definition { get; }
    }
}
