using REX.API.Reinforcement;

namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Dowels from the footing into the column.
    /// </summary>
    public class Dowels
    {
        public Rebar Bar { get; set; }
        public bool Checked { get; set; }
        public Cover Cover { get; set; }
        public Hook HookBottom { get; set; }
        public Hook HookTop { get; set; }
        public double AnchorageLenghtInFooting { get; set; }
        public double AnchorageLengthInColumn { get; set; }
        public int NumberBarWidth { get; set; }
        public int NumberBarHeight { get; set; }
        public DowelType Type { get; set; }
    }
}
