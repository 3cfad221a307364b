namespace REX.API.Reinforcement.FootingSpread
{
    /// <summary>
    /// Spread footing and column dimensions.
    /// </summary>
    public class Geometry
    {
        public double Length { get; set; }
        public double Width { get; set; }
        public double LengthTopface { get; set; }
        public double WidthTopface { get; set; }
        public double Thickness { get; set; }
        public double ThicknessAdd { get; set; }
        public double ColumnSectionWidth { get; set; }
        public double ColumnSectionHeight { get; set; }
        public double AngleColumn { get; set; }
        public double Xc { get; set; }
        public double Yc { get; set; }
        public double Xt { get; set; }
        public double Yt { get; set; }
        public SectionType Type { get; set; }
        public ColumnType ColumnType { get; set; }
    }
}
