namespace FootingReinforcement
{
    /// <summary>
    /// A hook offered to the user: its name, its angle in radians and its length as a multiple of
    /// the bar diameter.
    /// </summary>
    internal class Angle
    {
        private string name = "";
        private double angle;
        private double lengthFactor;

        public Angle() { }

        public Angle(string name, double angle, double lengthFactor)
        {
            this.name = name ?? "";
            this.angle = angle;
            this.lengthFactor = lengthFactor;
        }

        public string GetName() { return name; }

        public double GetAngle() { return angle; }

        public double GetLengthFactor() { return lengthFactor; }

        public override string ToString() { return name; }
    }
}
