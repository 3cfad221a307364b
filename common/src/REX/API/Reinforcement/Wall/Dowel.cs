using REX.API.Reinforcement;

namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Dowels at the wall edges.
    /// </summary>
    public class Dowel
    {
        public Rebar BarHorizontal { get; set; }
        public Rebar BarVertical { get; set; }
        public Hook HookHorizontal { get; set; }
        public Hook HookVertical { get; set; }
        public double HorizontalLeftLengthInWall { get; set; }
        public double HorizontalLeftLengthOutWall { get; set; }
        public double HorizontalRightLengthInWall { get; set; }
        public double HorizontalRightLengthOutWall { get; set; }
        public double VerticalTopLengthInWall { get; set; }
        public double VerticalTopLengthOutWall { get; set; }
        public DowelType TypeLeft { get; set; }
        public DowelType TypeRight { get; set; }
        public DowelType TypeTop { get; set; }
    }
}
