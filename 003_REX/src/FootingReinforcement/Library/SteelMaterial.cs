namespace FootingReinforcement
{
    /// <summary>
    /// Steel of a bar type: its name and the mechanical values the automation API carries. The
    /// unit weight (weight per volume) gives the bar weight per length.
    /// </summary>
    internal class SteelMaterial
    {
        private string name = "";
        private double poissonRatio;
        private double thermalExpansion;
        private double unitWeight;

        public double DampingRatio;
        public double MinimumTensileStress;
        public double MinimumYieldStress;
        public double ReductionFactor;
        public double ShearModulus;
        public double YoungModulus;

        public string GetName() { return name; }

        public void SetName(string value) { name = value ?? ""; }

        public double GetPoissonRatio() { return poissonRatio; }

        public void SetPoissonRatio(double value) { poissonRatio = value; }

        public double GetThermalExpansion() { return thermalExpansion; }

        public void SetThermalExpansion(double value) { thermalExpansion = value; }

        public double GetUnitWeight() { return unitWeight; }

        public void SetUnitWeight(double value) { unitWeight = value; }

        public override string ToString() { return name; }
    }
}
