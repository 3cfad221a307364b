namespace REX.API.Reinforcement.Column
{
    /// <summary>
    /// Column section and the beam and slab above it.
    /// </summary>
    public class Geometry
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public double Radius { get; set; }
        public double Dim_h1 { get; set; }
        public double Dim_l1 { get; set; }
        public double Dim_l2 { get; set; }
        public double HeightBeam { get; set; }
        public double HeightSlab { get; set; }
    }
}
