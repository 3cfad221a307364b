/*
 * Describes a bar material that adds four double values to BarMaterial. The default constructor
 * resets every value and then assigns its own starting values. The copy constructor copies this
 * class's fields directly and the inherited values through the base getters and setters. The ==
 * operator treats two instances as equal when their inherited parts compare equal and each added
 * field differs by at most 1e-5. The != operator is the negation of ==.
 */
#pragma warning disable 1591

using System;
using CLsPFgGAnEDuENZhmfD;
using MaterialModel;

namespace MaterialCatalog
{
    internal class SpiralBarSpec : BarMaterial
    {
        public double Strength;

        public double Stiffness;

        public double Poisson;

        public double Damping;

        /// <summary>
        /// ResetValues runs first because it zeroes every field. Any starting value set before it,
        /// such as the 0.02 damping, would be wiped.
        /// </summary>
        public SpiralBarSpec()
            : base()
        {
            this.ResetValues();

            // Material kind for this class is ScanState.None. StraightBarSpec uses
            // ScanState.Paused, so the kind tells the two apart.
            this.MaterialKind = ScanState.None;

            this.Strength = 0;
            this.Stiffness = 0;
            this.Poisson = 0;
            this.Damping = 0.02;

            // This sets the Poisson ratio held by the base class. The local Poisson field stays 0.
            this.SetPoissonRatio(0.2);
        }

        /// <summary>
        /// Chains implicitly to the parameterless base constructor and does not call ResetValues.
        /// With a null argument every field keeps its C# default of 0, including Damping, which the
        /// default constructor would set to 0.02.
        /// </summary>
        public SpiralBarSpec(SpiralBarSpec Material)
        {
            if (null != (object)Material)
            {
                this.Poisson = Material.Poisson;
                this.Damping = Material.Damping;
                this.SetDensity(Material.GetDensity());
                this.SetPoissonRatio(Material.GetPoissonRatio());
                this.Stiffness = Material.Stiffness;
                this.SetElasticModulus(Material.GetElasticModulus());
                this.MaterialKind = Material.GetMaterialKind();
                this.SetThermalCoefficient(Material.GetThermalCoefficient());
                this.Strength = Material.Strength;
            }
        }

        public override void ResetValues()
        {
            base.ResetValues();

            this.Strength = 0;
            this.Stiffness = 0;
            this.Poisson = 0;
            this.Damping = 0;
        }

        /// <summary>
        /// Both null counts as equal, and exactly one null as unequal. The casts to BarMaterial
        /// send the inherited comparison to the operator for that type, so this method does not
        /// call itself.
        /// </summary>
        public static bool operator ==(SpiralBarSpec Steel_1, SpiralBarSpec Steel_2)
        {
            if ((object)Steel_1 != null && (object)Steel_2 != null)
            {
                if ((BarMaterial)Steel_1 != (BarMaterial)Steel_2)
                {
                    return false;
                }
                // Tolerance example: damping 0.020001 and 0.02 differ by 0.000001, which is at
                // most 1e-5, so the check passes.
                if (Math.Abs(Steel_1.Damping - Steel_2.Damping) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Steel_1.Poisson - Steel_2.Poisson) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Steel_1.Stiffness - Steel_2.Stiffness) > 1e-5)
                {
                    return false;
                }
                if (Math.Abs(Steel_1.Strength - Steel_2.Strength) > 1e-5)
                {
                    return false;
                }
            }
            else if ((object)Steel_1 == null && (object)Steel_2 != null)
            {
                return false;
            }
            else if ((object)Steel_1 != null && (object)Steel_2 == null)
            {
                return false;
            }
            return true;
        }

        public static bool operator !=(SpiralBarSpec a, SpiralBarSpec b)
        {
            // Defined through == so that the two operators can never disagree, including on null
            // arguments.
            if (a == b)
            {
                return false;
            }
            return true;
        }
    }
}
#pragma warning restore 1591
