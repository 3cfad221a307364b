namespace ag
{
    /// <summary>
    /// A steel with its mechanical properties (base units: Pa, kg/m3, 1/K).
    /// </summary>
    internal class SteelMaterialDescriptor : aLn5bj02syuq8A2Qb3J.SteelMaterialHandle
    {
        public double DampingRatio;
        public double MinimumTensilStress;
        public double MinimumYieldStress;
        public double ReductionFactor;
        public double ShearModulus;
        public double YoungModulus;
        private double poissonRatio;
        private double thermalExpansionCoeff;
        private double unitWeight;

        public double GetPoissonRatio()
        {
            return poissonRatio;
        }

        public void SetPoissonRatio(double value)
        {
            poissonRatio = value;
        }

        public double GetThermalExpansionCoeff()
        {
            return thermalExpansionCoeff;
        }

        public void SetThermalExpansionCoeff(double value)
        {
            thermalExpansionCoeff = value;
        }

        public double GetUnitWeight()
        {
            return unitWeight;
        }

        public void SetUnitWeight(double value)
        {
            unitWeight = value;
        }
    }
}
