using Robotics.Materials;

namespace Measurements
{
    /// <summary>The steel of a bar type: its name (in the base) and the mechanical values the CAD host keeps for it.</summary>
    internal class BarTypeInfo : HookNameInfo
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

        public double GetPoissonRatio() { return poissonRatio; }

        public void SetPoissonRatio(double value) { poissonRatio = value; }

        public double GetThermalExpansionCoeff() { return thermalExpansionCoeff; }

        public void SetThermalExpansionCoeff(double value) { thermalExpansionCoeff = value; }

        /// <summary>Weight of a unit volume of the steel (force per volume, base units).</summary>
        public double GetUnitWeight() { return unitWeight; }

        public void SetUnitWeight(double value) { unitWeight = value; }
    }
}
