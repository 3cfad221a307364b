namespace REX.API.Reinforcement.Parapet
{
    /// <summary>
    /// Parapet dimensions.
    /// </summary>
    public class Geometry
    {
        public double B1 { get; set; }
        public double B2 { get; set; }
        public double Thickness { get; set; }
        public double SlabThickness { get; set; }
        public double Height { get; set; }
        public double HeightTopProfile { get; set; }
        public double Length { get; set; }
        public double WidthTopProfile { get; set; }
        public SectionType Type { get; set; }
    }
}
