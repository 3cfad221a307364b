namespace REX.API.Reinforcement
{
    /// <summary>
    /// A cover: name and distance.
    /// </summary>
    public class Cover
    {
        public string Name { get; set; }
        public double Distance { get; set; }
    }
}
