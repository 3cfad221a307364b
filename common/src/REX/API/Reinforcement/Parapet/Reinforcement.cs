using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Parapet
{
    /// <summary>
    /// Bars of a parapet.
    /// </summary>
    public class Reinforcement
    {
        public Rebar BarTransversal { get; set; }
        public Rebar BarLongitudinal { get; set; }
        public Hook HookTransversal { get; set; }
        public Cover Cover { get; set; }
        public double BarLengthInPlate { get; set; }
        public double BarLengthInParapet { get; set; }
        public double SpaceTransversal { get; set; }
        public double SpaceLongitudinal { get; set; }
        public ReinforcementType Type { get; set; }
    }
}
