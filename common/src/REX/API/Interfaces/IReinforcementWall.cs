using REX.API.Reinforcement.Wall;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a wall.
    /// </summary>
    public interface IReinforcementWall
    {
        Geometry Geometry { get; }
        DistributionBars DistributionBars { get; }
        Dowel Dowel { get; }
        Pins Pins { get; }
        SeismicReinforcement SeismicReinforcement { get; }
    }
}
