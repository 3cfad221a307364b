using REX.API.Reinforcement;

namespace REX.API.Reinforcement.WallCorner
{
    /// <summary>
    /// Horizontal bars through the joint.
    /// </summary>
    public class HorizontalBars
    {
        public Rebar BarTypeM { get; set; }
        public Rebar BarTypeS { get; set; }
        public Cover CoverFisrtWall { get; set; }
        public Cover CoverSecondWall { get; set; }
        public double LengthTypeM { get; set; }
        public double LengthTypeS { get; set; }
        public double SpaceTypeM { get; set; }
        public double SpaceTypeS { get; set; }
        public HorizontalType Type { get; set; }
    }
}
