namespace RebarColumn
{
    /// <summary>
    /// Steel properties of a bar material, as copied to and from the automation API.
    /// </summary>
    internal class SteelMaterialData : ReinforcementBars.BarItem
    {
        public double DampingRatio;
        public double MinimumTensileStress;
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
