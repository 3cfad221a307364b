namespace MassTools
{
    /// <summary>
    /// Density of a bar material (kg/m3); mass per length is density times bar area.
    /// </summary>
    internal class UnitMass
    {
        private readonly double density;

        public UnitMass(double density)
        {
            this.density = density;
        }

        public double GetDensity()
        {
            return density;
        }
    }
}
