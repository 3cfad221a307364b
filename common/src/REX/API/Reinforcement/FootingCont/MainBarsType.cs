namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Arrangement of the main bars.
    /// </summary>
    public enum MainBarsType
    {
        Straight,
        Alternate,
        Combine
    }
}
