namespace REX.API.Reinforcement.Column
{
    /// <summary>
    /// How the stirrup spacing is distributed.
    /// </summary>
    public enum DistributionType
    {
        Equal,
        LeftDependent,
        RightDependent
    }
}
