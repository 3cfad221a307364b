using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Column
{
    /// <summary>
    /// Stirrups of a column.
    /// </summary>
    public class Stirrup
    {
        public Rebar Bar { get; set; }
        public Hook Hook { get; set; }
        public Hook Hook2 { get; set; }
        public Cover Cover { get; set; }
        public double DistanceN { get; set; }
        public double DistanceT { get; set; }
        public double LapSplice { get; set; }
        public double LengthT { get; set; }
        public bool StirDistrToBeam { get; set; }
        public bool Spiral { get; set; }
        public StirrupShape TypeShape { get; set; }
        public DistributionType TypeDistance { get; set; }
    }
}
