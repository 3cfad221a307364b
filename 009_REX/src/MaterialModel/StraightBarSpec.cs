/*
 * Describes a bar material that adds seven double values to BarMaterial, with the same pattern as
 * SpiralBarSpec. The default constructor resets every value, sets the kind to ScanState.Paused and
 * sets a base Poisson ratio of 0.3. The copy constructor copies the seven fields directly and the
 * density, Poisson ratio, elastic modulus, kind and thermal coefficient through the base
 * accessors. The == operator requires the inherited parts to compare equal and then each of the
 * seven fields to differ by at most 1e-5. The != operator negates it.
 */
#pragma warning disable 1591

namespace MaterialModel
{
    using System;
    using CLsPFgGAnEDuENZhmfD;

    internal class StraightBarSpec : BarMaterial
    {
        public double Strength;

        public double Elasticity;

        public double Poisson;

        public double Damping;

        public double Conductivity;

        public double Hardness;

        public double Expansion;

        public StraightBarSpec()
            : base()
        {
            // Resets before assigning the kind and Poisson ratio, because a reset done afterwards
            // would clear them. The explicit zeroing that follows repeats what ResetValues already
            // did.
            this.ResetValues();

            this.MaterialKind = ScanState.Paused;

            this.Strength = 0;
            this.Elasticity = 0;
            this.Poisson = 0;
            this.Damping = 0;
            this.Conductivity = 0;
            this.Hardness = 0;
            this.Expansion = 0;

            // Sets the base-class Poisson ratio only. The local Poisson field stays 0, just as in
            // SpiralBarSpec, where the ratio is 0.2.
            this.SetPoissonRatio(0.3);
        }

        /// <summary>
        /// No explicit base call, so the parameterless base constructor runs and ResetValues is not
        /// called. A null argument leaves every field at 0.
        /// </summary>
        public StraightBarSpec(StraightBarSpec Material)
        {
            if (null != (object)Material)
            {
                this.Hardness = Material.Hardness;
                this.Expansion = Material.Expansion;
                this.Poisson = Material.Poisson;
                this.SetDensity(Material.GetDensity());
                this.SetPoissonRatio(Material.GetPoissonRatio());
                this.Damping = Material.Damping;
                this.Strength = Material.Strength;
                this.Conductivity = Material.Conductivity;
                this.SetElasticModulus(Material.GetElasticModulus());
                this.MaterialKind = Material.GetMaterialKind();
                this.SetThermalCoefficient(Material.GetThermalCoefficient());
                this.Elasticity = Material.Elasticity;
            }
        }

        /// <summary>
        /// Clears the base values first and then the seven local fields, so a reset instance
        /// compares equal to another reset instance of this class.
        /// </summary>
        public override void ResetValues()
        {
            base.ResetValues();

            this.Strength = 0;
            this.Elasticity = 0;
            this.Poisson = 0;
            this.Damping = 0;
            this.Conductivity = 0;
            this.Hardness = 0;
            this.Expansion = 0;
        }

        /// <summary>
        /// Checks go in order and return false on the first mismatch. Strength 30 against 30.00002
        /// differs by 2e-5, which exceeds 1e-5, so the result is false. Two null references are
        /// equal.
        /// </summary>
        public static bool operator ==(StraightBarSpec Concrete_1, StraightBarSpec Concrete_2)
        {
            // Casting to object forces reference null checks, so this operator is not re-entered
            // while testing for null.
            if ((object)Concrete_1 != null && (object)Concrete_2 != null)
            {
                if ((BarMaterial)Concrete_1 != (BarMaterial)Concrete_2)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Strength - Concrete_2.Strength) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Elasticity - Concrete_2.Elasticity) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Poisson - Concrete_2.Poisson) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Damping - Concrete_2.Damping) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Conductivity - Concrete_2.Conductivity) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Hardness - Concrete_2.Hardness) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Concrete_1.Expansion - Concrete_2.Expansion) > 1e-5)
                {
                    return false;
                }
            }
            else if ((object)Concrete_1 == null && (object)Concrete_2 != null)
            {
                return false;
            }
            else if ((object)Concrete_1 != null && (object)Concrete_2 == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The negation of ==, so both operators agree in every case, nulls included.
        /// </summary>
        public static bool operator !=(StraightBarSpec a, StraightBarSpec b)
        {
            if (a == b)
            {
                return false;
            }
            return true;
        }
    }
}
