using REX.API.Reinforcement;

namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Longitudinal bars of a continuous footing.
    /// </summary>
    public class LongitudinalBars
    {
        public Rebar BarBottomStirrups { get; set; }
        public Rebar BarTopStirrups { get; set; }
        public Rebar BarTransversal { get; set; }
        public Hook HookBottomStirrups { get; set; }
        public Hook HookTopStirrups { get; set; }
        public Hook HookBarTransversal { get; set; }
        public bool CheckedLeft { get; set; }
        public bool CheckedRight { get; set; }
        public double LengthLeft { get; set; }
        public double LengthRight { get; set; }
        public double DistanceBarTransversal { get; set; }
        public int NumberBarBottomStirrups { get; set; }
        public int NumberBarTopStirrups { get; set; }
    }
}
