using System;
using App.Coverage;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Data of a material: its name, strengths, modulus, unit weight and thermal expansion.
    /// </summary>
    internal class ConcreteParams : NamedItem
    {
        private const double Tolerance = 1E-05;

        public double CompressiveStrength;
        public double ShearStrength;
        public double Modulus;
        private double unitWeight;
        private double thermalExpansion;

        public ConcreteParams()
        {
        }

        public ConcreteParams(ConcreteParams source)
        {
            SetName(source.GetName());
            CompressiveStrength = source.CompressiveStrength;
            ShearStrength = source.ShearStrength;
            Modulus = source.Modulus;
            unitWeight = source.unitWeight;
            thermalExpansion = source.thermalExpansion;
        }

        public override void Reset()
        {
            base.Reset();
            CompressiveStrength = 0.0;
            ShearStrength = 0.0;
            Modulus = 0.0;
            unitWeight = 0.0;
            thermalExpansion = 0.0;
        }

        public double GetUnitWeight()
        {
            return unitWeight;
        }

        public void SetUnitWeight(double value)
        {
            unitWeight = value;
        }

        public double GetThermalExpansion()
        {
            return thermalExpansion;
        }

        public void SetThermalExpansion(double value)
        {
            thermalExpansion = value;
        }

        /// <summary>
        /// Equal when every value matches within 1E-05; the names are not compared, so a material
        /// under another name with the same values is found again. Two nulls are equal.
        /// </summary>
        public static bool operator ==(ConcreteParams a, ConcreteParams b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            return Math.Abs(a.CompressiveStrength - b.CompressiveStrength) < Tolerance
                && Math.Abs(a.ShearStrength - b.ShearStrength) < Tolerance
                && Math.Abs(a.Modulus - b.Modulus) < Tolerance
                && Math.Abs(a.unitWeight - b.unitWeight) < Tolerance
                && Math.Abs(a.thermalExpansion - b.thermalExpansion) < Tolerance;
        }

        public static bool operator !=(ConcreteParams a, ConcreteParams b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as ConcreteParams;
        }

        public override int GetHashCode()
        {
            return GetName().GetHashCode();
        }
    }
}
