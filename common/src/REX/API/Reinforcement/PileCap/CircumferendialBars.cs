using REX.API.Reinforcement;

namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Bars around the pile cap.
    /// </summary>
    public class CircumferendialBars
    {
        public Rebar Bar { get; set; }
        public Hook Hook { get; set; }
        public bool Checked { get; set; }
        public double BarLengthArm { get; set; }
        public double Space { get; set; }
        public BarShape BarShape { get; set; }
    }
}
