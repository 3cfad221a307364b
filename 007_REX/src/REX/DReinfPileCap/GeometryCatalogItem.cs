namespace REX.DReinfPileCap
{
    /// <summary>
    /// A hook of the catalogue the dialog offers: the name of the CAD host's hook type, its angle
    /// (radians) and its straight extension in bar diameters. The first item of the list is the
    /// "no hook" item with angle 0.
    /// </summary>
    internal class GeometryCatalogItem
    {
        private readonly string name;
        private readonly double angle;
        private readonly double lengthFactor;

        public GeometryCatalogItem()
        {
            name = "";
        }

        public GeometryCatalogItem(string name, double angle, double lengthFactor)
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
    }
}
