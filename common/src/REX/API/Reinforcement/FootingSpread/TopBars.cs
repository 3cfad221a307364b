using REX.API.Reinforcement;

namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Top bars of a spread footing.
    /// </summary>
    public class TopBars
    {
        public bool Checked { get; set; }
        public Rebar BarLongitudinal { get; set; }
        public Rebar BarTransversal { get; set; }
        public Hook HookLongitudinal { get; set; }
        public Hook HookTransversal { get; set; }
        public Cover Cover { get; set; }
        public Cover CoverLongitudinal { get; set; }
        public Cover CoverTransversal { get; set; }
        public double SpaceLongitudinal { get; set; }
        public double SpaceTransversal { get; set; }
    }
}
