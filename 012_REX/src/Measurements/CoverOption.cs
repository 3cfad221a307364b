namespace Measurements
{
    /// <summary>A hook kind the pages offer: its name, its angle (radians) and its length as a multiple of the bar diameter.</summary>
    internal class CoverOption
    {
        private string name;
        private double angle;
        private double lengthFactor;

        /// <summary>An empty option: no name, no angle.</summary>
        public CoverOption()
        {
            name = "";
        }

        public CoverOption(string name, double angle, double lengthFactor)
        {
            this.name = name ?? "";
            this.angle = angle;
            this.lengthFactor = lengthFactor;
        }

        public string GetName() { return name; }

        public double GetAngle() { return angle; }

        public double GetLengthFactor() { return lengthFactor; }

        public override string ToString()
        {
            return name;
        }
    }
}
