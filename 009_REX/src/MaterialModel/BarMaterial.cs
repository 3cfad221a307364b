using System;
using CLsPFgGAnEDuENZhmfD;

namespace MaterialModel
{
    /// <summary>
    /// The material data of a bar: kind, density, Poisson's ratio, elastic modulus and thermal coefficient; two
    /// materials are equal when their kinds match and their values lie within 1e-5.
    /// </summary>
    internal class BarMaterial
    {
        public ScanState MaterialKind;

        private double density;
        private double poissonRatio;
        private double elasticModulus;
        private double thermalCoefficient;

        public BarMaterial()
        {
            ResetValues();
        }

        public BarMaterial(BarMaterial material)
        {
            if ((object)material == null)
                return;
            MaterialKind = material.MaterialKind;
            density = material.density;
            poissonRatio = material.poissonRatio;
            elasticModulus = material.elasticModulus;
            thermalCoefficient = material.thermalCoefficient;
        }

        public virtual void ResetValues()
        {
            MaterialKind = ScanState.None;
            density = 0;
            poissonRatio = 0;
            elasticModulus = 0;
            thermalCoefficient = 0;
        }

        public ScanState GetMaterialKind() { return MaterialKind; }

        public double GetDensity() { return density; }

        public void SetDensity(double value) { density = value; }

        public double GetPoissonRatio() { return poissonRatio; }

        public void SetPoissonRatio(double value) { poissonRatio = value; }

        public double GetElasticModulus() { return elasticModulus; }

        public void SetElasticModulus(double value) { elasticModulus = value; }

        public double GetThermalCoefficient() { return thermalCoefficient; }

        public void SetThermalCoefficient(double value) { thermalCoefficient = value; }

        public static bool operator ==(BarMaterial a, BarMaterial b)
        {
            if ((object)a == null || (object)b == null)
                return (object)a == (object)b;
            return a.MaterialKind == b.MaterialKind && Math.Abs(a.density - b.density) <= 1e-5 && Math.Abs(a.poissonRatio - b.poissonRatio) <= 1e-5
                && Math.Abs(a.elasticModulus - b.elasticModulus) <= 1e-5 && Math.Abs(a.thermalCoefficient - b.thermalCoefficient) <= 1e-5;
        }

        public static bool operator !=(BarMaterial a, BarMaterial b)
        {
            return !(a == b);
        }
    }
}
