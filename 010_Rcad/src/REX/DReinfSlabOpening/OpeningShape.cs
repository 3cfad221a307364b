namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// A hook offered in the dialog: its name, bend angle (radians) and length. The first entry of
    /// the list, with angle and length 0, stands for "no hook".
    /// </summary>
    internal class OpeningShape
    {
        private string name;
        private double angle;
        private double length;

        public OpeningShape()
            : this("", 0.0, 0.0)
        {
        }

        public OpeningShape(string name, double angle, double length)
        {
            this.name = name;
            this.angle = angle;
            this.length = length;
        }

        public string GetName()
        {
            return name;
        }

        public double GetAngle()
        {
            return angle;
        }

        public double GetLength()
        {
            return length;
        }
    }
}
