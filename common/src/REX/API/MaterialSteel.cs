namespace REX.API
{
    /// <summary>
    /// A steel material of a bar.
    /// </summary>
    public class MaterialSteel : Material
    {
        public double DampingRatio { get; set; }
        public double MinimumTensilStress { get; set; }
        public double MinimumYieldStress { get; set; }
        public double ReductionFactor { get; set; }
        public double ShearModulus { get; set; }
        public double YoungModulus { get; set; }
    }
}
