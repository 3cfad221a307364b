namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Wall dimensions.
    /// </summary>
    public class Geometry
    {
        public double Height { get; set; }
        public double Length { get; set; }
        public double Thickness { get; set; }
    }
}
