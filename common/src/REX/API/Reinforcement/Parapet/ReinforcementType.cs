namespace REX.API.Reinforcement.Parapet
{
    /// <summary>
    /// Layout of the parapet bars.
    /// </summary>
    public enum ReinforcementType
    {
        ReinforcementTypeCantilever,
        ReinforcementTypeMiddle,
        ReinforcementTypeAngled,
        ReinforcementTypeUOnly
    }
}
