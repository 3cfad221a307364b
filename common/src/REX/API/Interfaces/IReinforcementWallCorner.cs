using REX.API.Reinforcement.WallCorner;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a wall joint.
    /// </summary>
    public interface IReinforcementWallCorner
    {
        Geometry Geometry { get; }
        HorizontalBars HorizontalBars { get; }
        LongitudinalBars LongitudinalBars { get; }
    }
}
