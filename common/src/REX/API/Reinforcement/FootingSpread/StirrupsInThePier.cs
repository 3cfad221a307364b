using REX.API.Reinforcement;

namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Stirrups in the pier.
    /// </summary>
    public class StirrupsInThePier
    {
        public Rebar Bar { get; set; }
        public bool Checked { get; set; }
        public Cover Cover { get; set; }
        public Hook Hook { get; set; }
        public double Space { get; set; }
        public StirrupShape Type { get; set; }
    }
}
