using REX.API.Reinforcement;

namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Main (transversal) bars of a continuous footing.
    /// </summary>
    public class MainBars
    {
        public Rebar BarStirrup { get; set; }
        public Rebar BarTransversal { get; set; }
        public Hook HookStirrups { get; set; }
        public Hook HookTransversal { get; set; }
        public Cover Cover { get; set; }
        public double DistanceLeft { get; set; }
        public double DistanceRight { get; set; }
        public double DistanceStirrups { get; set; }
        public double DistanceTransversal { get; set; }
        public MainBarsType Type { get; set; }
    }
}
