using REX.API.Reinforcement.PileCap;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a pile cap.
    /// </summary>
    public interface IReinforcementPileCap
    {
        Geometry Geometry { get; }
        CircumferendialBars CircumferendialBars { get; }
        DiagonalBars DiagonalBars { get; }
        MainBottomBars MainBottomBars { get; }
        MainTopBars MainTopBars { get; }
    }
}
