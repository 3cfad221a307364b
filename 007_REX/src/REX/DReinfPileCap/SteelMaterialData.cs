namespace REX.DReinfPileCap
{
    /// <summary>
    /// Steel of a bar type with the properties the automation interface exchanges; the unit
    /// weight gives the bar masses of the drawing's bar table.
    /// </summary>
    internal class SteelMaterialData : MaterialData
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
