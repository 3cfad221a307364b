using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Pins (studs) through the wall.
    /// </summary>
    public class Pins
    {
        public Rebar Bar { get; set; }
        public bool Checked { get; set; }
        public double DimensionA { get; set; }
        public double DimensionB { get; set; }
        public double DimensionC { get; set; }
        public double SpaceHorizontal { get; set; }
        public double SpaceVertical { get; set; }
        public PinsDistributionType DistributionType { get; set; }
        public PinsType Type { get; set; }
    }
}
