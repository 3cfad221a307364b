using REX.API.Reinforcement;

namespace REX.API.Reinforcement.WallCorner
{
    /// <summary>
    /// Longitudinal bars in the joint.
    /// </summary>
    public class LongitudinalBars
    {
        public Rebar Bar { get; set; }
        public bool Checked { get; set; }
        public Cover Cover { get; set; }
    }
}
