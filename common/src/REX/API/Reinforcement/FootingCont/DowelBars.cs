using REX.API.Reinforcement;

namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Dowels from the footing into the wall.
    /// </summary>
    public class DowelBars
    {
        public Rebar Bar { get; set; }
        public bool Checked { get; set; }
        public Cover Cover { get; set; }
        public Hook HookBottom { get; set; }
        public Hook HookTop { get; set; }
        public double Space { get; set; }
        public double AnchorageLengthInFooting { get; set; }
        public double AnchorageLengthInWall { get; set; }
        public DowelType Type { get; set; }
    }
}
