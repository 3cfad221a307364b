namespace REX.API.Reinforcement.PileCap
{
    /// <summary>
    /// Pile cap and pile dimensions.
    /// </summary>
    public class Geometry
    {
        public double Length { get; set; }
        public double Width { get; set; }
        public double Thickness { get; set; }
        public double Lx { get; set; }
        public double Ly { get; set; }
        public double Rx { get; set; }
        public double Ry { get; set; }
        public double Sx { get; set; }
        public double Sy { get; set; }
        public double RadiusPile { get; set; }
        public double WidthSectionPile { get; set; }
        public double HeightSectionPile { get; set; }
        public PileType PileType { get; set; }
        public SectionType Type { get; set; }
    }
}
