using REX.API.Reinforcement.FootingCont;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a continuous footing.
    /// </summary>
    public interface IReinforcementFootingCont
    {
        Geometry Geometry { get; }
        DowelBars DowelBars { get; }
        LongitudinalBars LongitudinalBars { get; }
        MainBars MainBars { get; }
    }
}
