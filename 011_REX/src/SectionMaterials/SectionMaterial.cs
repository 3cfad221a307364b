/*
 * A material adding seven numeric properties to its base material, with defaults, copying,
 * resetting and equality within a small tolerance.
 */
namespace SectionMaterials
{
	using dM1e3vLYhKV4dYvN6C0;
	using MaterialData;
	using System;

	internal class SectionMaterial : Material2
	{
		/// <summary>
		/// Starts with all seven fields at zero, the Length material type and a base Poisson ratio
		/// of 0.3.
		/// </summary>
		public SectionMaterial()
		{
			this.Reset();
			base.materialType = MaterialField.Length;
			this.Density = 0.0;
			this.PoissonRatio2 = 0.0;
			this.ElasticModulus = 0.0;
			this.YieldStrength = 0.0;
			this.UltimateStrength = 0.0;
			this.Elongation = 0.0;
			this.Hardness = 0.0;
			this.SetPoissonRatio(0.3);
		}

		/// <summary>
		/// Copies the base name, Poisson ratio, thermal expansion, type and damping, plus the seven
		/// fields; with a null source nothing is copied, so the fields keep their default of zero.
		/// </summary>
		public SectionMaterial(SectionMaterial Material)
		{
			if (null != Material)
			{
				this.ElasticModulus = Material.ElasticModulus;
				this.YieldStrength = Material.YieldStrength;
				this.UltimateStrength = Material.UltimateStrength;
				this.SetName(Material.Name());
				this.SetPoissonRatio(Material.PoissonRatio());
				this.PoissonRatio2 = Material.PoissonRatio2;
				this.Elongation = Material.Elongation;
				this.Hardness = Material.Hardness;
				this.SetThermalExpansion(Material.ThermalExpansion());
				base.materialType = Material.MaterialType();
				this.SetDampingRatio(Material.DampingRatio());
				this.Density = Material.Density;
			}
		}

		/// <summary>
		/// Resets the base first, then zeroes the seven added fields.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.Density = 0.0;
			this.PoissonRatio2 = 0.0;
			this.ElasticModulus = 0.0;
			this.YieldStrength = 0.0;
			this.UltimateStrength = 0.0;
			this.Elongation = 0.0;
			this.Hardness = 0.0;
		}

		/// <summary>
		/// Two nulls are equal and one null is unequal. The casts to object keep the null checks
		/// from calling this operator again.
		/// </summary>
		public static bool operator ==(SectionMaterial a, SectionMaterial b)
		{
			if ((object)a != null && (object)b != null)
			{
				// The base material comparison runs first, then each field must differ by at most
				// 1E-05: densities 2.0 and 2.000005 match, but 2.0 and 2.0001 do not.
				if ((Material2)a != (Material2)b)
				{
					return false;
				}
				if (Math.Abs(a.Density - b.Density) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.PoissonRatio2 - b.PoissonRatio2) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.ElasticModulus - b.ElasticModulus) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.YieldStrength - b.YieldStrength) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.UltimateStrength - b.UltimateStrength) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.Elongation - b.Elongation) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.Hardness - b.Hardness) > 1E-05)
				{
					return false;
				}
			}
			else
			{
				if ((object)a == null && (object)b != null)
				{
					return false;
				}
				if ((object)a != null && (object)b == null)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Defined as the negation of the equality above, so both operators use the same tolerance.
		/// </summary>
		public static bool operator !=(SectionMaterial a, SectionMaterial b)
		{
			return !(a == b);
		}

		public double Density;

		public double PoissonRatio2;

		public double ElasticModulus;

		public double YieldStrength;

		public double UltimateStrength;

		public double Elongation;

		public double Hardness;
	}
}
