namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Shape of the dowels.
    /// </summary>
    public enum DowelType
    {
        Straight,
        Combine
    }
}
