using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Horizontal and vertical distribution bars of a wall.
    /// </summary>
    public class DistributionBars
    {
        public Rebar BarHorizontal { get; set; }
        public Rebar BarVertical { get; set; }
        public Hook HookHorizontal { get; set; }
        public Hook HookVertical { get; set; }
        public Cover Cover { get; set; }
        public Cover CoverExterior { get; set; }
        public Cover CoverInterior { get; set; }
        public double DistanceToBottomFace { get; set; }
        public double DistanceToTopFace { get; set; }
        public double DistanceToLeftFace { get; set; }
        public double DistanceToRightFace { get; set; }
        public double LengthHorizontal { get; set; }
        public double SpaceHorizontal { get; set; }
        public double SpaceVertical { get; set; }
        public ReinforcementEdgeType ReinfHoriziontalEdgeType { get; set; }
        public ReinforcementEdgeType ReinfVerticalEdgeType { get; set; }
        public ReinforcementType Type { get; set; }
    }
}
