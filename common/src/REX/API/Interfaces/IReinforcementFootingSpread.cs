using REX.API.Reinforcement.FootingSpread;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a spread footing.
    /// </summary>
    public interface IReinforcementFootingSpread
    {
        Geometry Geometry { get; }
        BottomBars BottomBars { get; }
        Dowels Dowels { get; }
        StirrupsInThePier StirrupsInThePier { get; }
        TopBars TopBars { get; }
    }
}
