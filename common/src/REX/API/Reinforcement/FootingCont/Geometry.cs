namespace REX.API.Reinforcement.FootingCont
{
    /// <summary>
    /// Continuous footing and wall dimensions.
    /// </summary>
    public class Geometry
    {
        public double Width { get; set; }
        public double WidthTopface { get; set; }
        public double Length { get; set; }
        public double ThicknessWall { get; set; }
        public double ThicknessFoot { get; set; }
        public double AddThicknessFoot { get; set; }
        public double Yc { get; set; }
        public double Yt { get; set; }
        public SectionType Type { get; set; }
    }
}
