namespace REX.API.Reinforcement
{
    /// <summary>
    /// A hook type: name, angle (radians) and length factor.
    /// </summary>
    public class Hook
    {
        public string Name { get; set; }
        public double Angle { get; set; }
        public double LengthFactory { get; set; }
    }
}
