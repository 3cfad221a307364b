/*
 * Holds a bar's three bend diameters and its material, and defines value equality over them. The
 * copy constructor duplicates the material by testing its runtime type against MaterialState,
 * MaterialData2 and SectionMaterial in that order, with the Material2 copy constructor as the
 * fallback. The four-argument constructor instead stores the given material reference as is.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using MaterialData;
using Materials;
using Materials2;

namespace RebarData2
{
	internal class BarParameters
	{
		/// <summary>
		/// Zero diameters and a fresh default material, so Material starts non-null.
		/// </summary>
		public BarParameters()
		{
			bendDiameter = 0;
			bendHookDiameter = 0;
			bendStirrupDiameter = 0;
			material = new Material2();
		}

		public BarParameters(BarParameters BarParam)
		{
			this.bendDiameter = BarParam.BendDiameter;
			this.bendHookDiameter = BarParam.BendHookDiameter;
			this.bendStirrupDiameter = BarParam.BendStirrupDiameter;
			SectionMaterials.SectionMaterial sectionMaterial = BarParam.Material as SectionMaterials.SectionMaterial;
			MaterialData2 materialData = BarParam.Material as MaterialData2;
			MaterialState materialState = BarParam.Material as MaterialState;
			// The first matching type wins, so this check order decides which copy constructor
			// runs.
			if (materialState != null)
			{
				material = new MaterialState(materialState);
				return;
			}
			if (materialData != null)
			{
				material = new MaterialData2(materialData);
				return;
			}
			if (sectionMaterial != null)
			{
				material = new SectionMaterials.SectionMaterial(sectionMaterial);
				return;
			}
			material = new Material2 ( BarParam.Material );
		}
		public BarParameters(double bendDiam, double bendHookDiam, double bendStirrupDiameter,Material2 material)
		{
			this.bendDiameter = bendDiam;
			this.bendHookDiameter = bendHookDiam;
			this.bendStirrupDiameter = bendStirrupDiameter;
			this.material = material;
		}

		private double bendDiameter, bendHookDiameter, bendStirrupDiameter;
		private Material2 material;

		public Material2 Material
		{
			get
			{
				return material;
			}
			set
			{
				material = value;
			}
		}

		public double BendDiameter
		{
			get
			{
				return bendDiameter;
			}
			set
			{
				bendDiameter = value;
			}
		}

		public double BendHookDiameter
		{
			get
			{
				return bendHookDiameter;
			}
			set
			{
				bendHookDiameter = value;
			}
		}

		public double BendStirrupDiameter
		{
			get
			{
				return bendStirrupDiameter;
			}
			set
			{
				bendStirrupDiameter = value;
			}
		}

		/// <summary>
		/// Two nulls are equal, one null is unequal. Otherwise the bend and hook diameters must
		/// agree within 1E-05, and the materials must pass Material2's != test. BendStirrupDiameter
		/// is not compared.
		/// </summary>
		public static bool operator ==(BarParameters a, BarParameters b)
		{
			if ((object)a == null || (object)b == null)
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
			else
			{
				if (Math.Abs(a.BendDiameter - b.BendDiameter) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(a.BendHookDiameter - b.BendHookDiameter) > 1E-05)
				{
					return false;
				}
				if (a.Material != b.Material)
				{
					return false;
				}
			}
			return true;
		}

		public static bool operator !=(BarParameters a, BarParameters b)
		{
			// The exact negation of ==, so the two operators always agree.
			if (a == b)
			{
				return false;
			}
			return true;
		}
	}
}
