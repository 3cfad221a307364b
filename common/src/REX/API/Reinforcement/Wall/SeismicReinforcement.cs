using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Seismic reinforcement of the wall ends.
    /// </summary>
    public class SeismicReinforcement
    {
        public Rebar BarLonguitudinal { get; set; }
        public Rebar BarStirrup { get; set; }
        public Hook HookLongitudinal { get; set; }
        public Hook HookStirrup { get; set; }
        public Hook HookStud { get; set; }
        public bool Checked { get; set; }
        public int NumberBarThickness { get; set; }
        public int NumberBarWidth { get; set; }
        public double Space { get; set; }
        public double Width { get; set; }
        public SeismicType Type { get; set; }
    }
}
