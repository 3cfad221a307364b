namespace am
{
    /// <summary>
    /// Steel material of a bar with the mechanical properties the automation interface exchanges.
    /// </summary>
    internal class SteelMaterialData : MaterialDataBase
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
