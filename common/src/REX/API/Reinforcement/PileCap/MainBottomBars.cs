using REX.API.Reinforcement;

namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Main bottom bars of a pile cap: bundles over the piles and a grid.
    /// </summary>
    public class MainBottomBars
    {
        public Rebar BarBundles { get; set; }
        public Rebar BarGrid { get; set; }
        public Hook HookBundles { get; set; }
        public Hook HookGrid { get; set; }
        public double BarLengthArmBundles { get; set; }
        public double BarLengthArmGrid { get; set; }
        public double SpaceBundles { get; set; }
        public double SpaceGrid { get; set; }
        public BarShape BarShapeBundles { get; set; }
        public BarShape BarShapeGrid { get; set; }
        public Cover Cover { get; set; }
        public Cover CoverSide { get; set; }
        public ReinforcementType ReinforcementType { get; set; }
    }
}
