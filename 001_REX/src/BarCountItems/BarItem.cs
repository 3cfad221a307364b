namespace BarCountItems
{
    /// <summary>
    /// A hook type: name, bend angle and length factor (multiple of the bar diameter). The first
    /// entry of the list is the empty choice, angle 0.
    /// </summary>
    internal class BarItem
    {
        private string name;
        private double angle;
        private double lengthFactor;

        public BarItem()
            : this("", 0.0, 0.0)
        {
        }

        public BarItem(string name, double angle, double lengthFactor)
        {
            this.name = name ?? "";
            this.angle = angle;
            this.lengthFactor = lengthFactor;
        }

        public string GetName()
        {
            return name;
        }

        public double GetAngle()
        {
            return angle;
        }

        public double GetLengthFactor()
        {
            return lengthFactor;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
