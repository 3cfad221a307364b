namespace REX.API
{
    /// <summary>
    /// A material passed through the automation interface.
    /// </summary>
    public class Material
    {
        public string Name { get; set; }
        public double PoissonRatio { get; set; }
        public double ThermalExpansionCoeff { get; set; }
        public double UnitWeight { get; set; }
    }
}
