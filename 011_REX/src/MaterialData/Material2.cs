/*
 * Holds one material's type, name, Poisson ratio, thermal expansion and damping ratio behind
 * getter and setter methods, with a copy constructor and a Reset that clears the values. Equality
 * works by value. The == operator compares the type exactly, compares names by the shared-prefix
 * rule in NamesMatch, and compares the three doubles within an absolute tolerance of 1E-05. The !=
 * operator returns the negation of ==.
 */
using System;
using dM1e3vLYhKV4dYvN6C0;

namespace MaterialData
{
	internal class Material2
	{
		/// <summary>
		/// Protected and without a setter, so only the constructors or a derived class change it;
		/// Reset leaves it as it is.
		/// </summary>
		protected MaterialField materialType;

		private string name;

		private double poissonRatio;

		private double thermalExpansion;

		private double dampingRatio;

		public Material2()
		{
			materialType = MaterialField.Position;
			name = "";
			poissonRatio = 0.2;
			thermalExpansion = 1.82E-05;
			dampingRatio = 0.0;
		}

		/// <summary>
		/// A null argument skips every assignment, which leaves CLR defaults (null name, zero
		/// doubles, default enum value) rather than the values the parameterless constructor sets.
		/// </summary>
		public Material2(Material2 Material)
		{
			if (null != Material)
			{
				materialType = Material.MaterialType();
				name = Material.Name();
				poissonRatio = Material.PoissonRatio();
				thermalExpansion = Material.ThermalExpansion();
				dampingRatio = Material.DampingRatio();
			}
		}

		public MaterialField MaterialType()
		{
			return materialType;
		}

		public string Name()
		{
			return name;
		}

		public void SetName(string value)
		{
			name = value;
		}

		public double PoissonRatio()
		{
			return poissonRatio;
		}

		public void SetPoissonRatio(double value)
		{
			poissonRatio = value;
		}

		public double ThermalExpansion()
		{
			return thermalExpansion;
		}

		public void SetThermalExpansion(double value)
		{
			thermalExpansion = value;
		}

		public double DampingRatio()
		{
			return dampingRatio;
		}

		public void SetDampingRatio(double value)
		{
			dampingRatio = value;
		}

		/// <summary>
		/// Unlike the parameterless constructor, this sets all three ratios to 0.0, and it keeps
		/// materialType unchanged.
		/// </summary>
		public virtual void Reset()
		{
			name = "";
			poissonRatio = 0.0;
			thermalExpansion = 0.0;
			dampingRatio = 0.0;
		}

		/// <summary>
		/// Two null references compare equal, and a null against a non-null is unequal. The doubles
		/// use an absolute tolerance: Poisson ratios 0.2 and 0.200008 differ by 8E-06 and still
		/// match, while 0.2 and 0.21 do not.
		/// </summary>
		public static bool operator ==(Material2 a, Material2 b)
		{
			if ((object)a != null && (object)b != null)
			{
				if (a.MaterialType() != b.MaterialType())
				{
					return false;
				}
				if (!NamesMatch(a.Name(), b.Name()))
				{
					return false;
				}
				if (Math.Abs(a.PoissonRatio() - b.PoissonRatio()) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.ThermalExpansion() - b.ThermalExpansion()) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.DampingRatio() - b.DampingRatio()) > 1E-05)
				{
					return false;
				}
			}
			if ((object)a == null && (object)b != null)
			{
				return false;
			}
			if ((object)a != null && (object)b == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(Material2 a, Material2 b)
		{
			if (a == b)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares the shorter string with the same-length start of the longer one, so "C30"
		/// matches "C30/37" and an empty name matches any name. Both arguments are dereferenced, so
		/// neither name may be null.
		/// </summary>
		private static bool NamesMatch(string first, string second)
		{
			int length = first.Length;
			int length2 = second.Length;
			if (length <= length2)
			{
				string text = second.Substring(0, length);
				return text == first;
			}
			if (length > length2)
			{
				string prefix = first.Substring(0, length2);
				return prefix == second;
			}
			return false;
		}
	}
}
