using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Column
{
    /// <summary>
    /// Longitudinal bars and dowels of a column.
    /// </summary>
    public class Bars
    {
        public Rebar BarDowel { get; set; }
        public Rebar BarLongitudinal { get; set; }
        public Hook HookDowelBottom { get; set; }
        public Hook HookDowelTop { get; set; }
        public Hook HookLongitudinalBottom { get; set; }
        public Hook HookLongitudinalTop { get; set; }
        public int NumberBarWidth { get; set; }
        public int NumberBarHeight { get; set; }
        public int NumberBarCirc { get; set; }
        public double LengthDowel { get; set; }
        public double DowelDim1 { get; set; }
        public double DowelDim2 { get; set; }
        public double DowelDim3 { get; set; }
        public DowelType Type { get; set; }
    }
}
