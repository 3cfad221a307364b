namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a parapet.
    /// </summary>
    public interface IReinforcementParapet
    {
        REX.API.Reinforcement.Parapet.Geometry Geometry { get; }
        REX.API.Reinforcement.Parapet.Reinforcement Reinforcement { get; }
    }
}
