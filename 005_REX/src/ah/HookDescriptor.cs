namespace ah
{
    /// <summary>
    /// A hook type as the dialogs and the data know it: its name, its angle (radians) and its
    /// length in bar diameters. Shown in a list by its name.
    /// </summary>
    internal class HookDescriptor
    {
        private readonly string name;
        private readonly double angle;
        private readonly double lengthFactor;

        public HookDescriptor(string name, double angle, double lengthFactor)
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
