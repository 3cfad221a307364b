namespace RebarColumn2
{
    /// <summary>
    /// A cover type: name and distance from the concrete face to the bars.
    /// </summary>
    internal class CoverData
    {
        private string name;
        public double Distance;

        public CoverData()
            : this("", 0.0)
        {
        }

        public CoverData(string name, double distance)
        {
            this.name = name ?? "";
            Distance = distance;
        }

        public string GetName()
        {
            return name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
