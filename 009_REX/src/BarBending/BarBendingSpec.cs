/*
 * Holds one bar-bending setup: the bend, hook-bend and stirrup diameters plus a bar material, with
 * accessor and setter pairs and tolerance-based equality. The copy constructor clones the material
 * by its runtime type, so the copy does not share it. The four-argument constructor and
 * SetMaterial store the given reference as is.
 */
using System;
using Autodesk.REX.Common;
using MaterialModel;
using MaterialCatalog;

namespace BarBending
{
	internal class BarBendingSpec
	{
		private double bendDiameter;
		private double hookBendDiameter;
		private double stirrupDiameter;

		private BarMaterial material;

		public BarBendingSpec()
		{
			bendDiameter = 0.0;
			hookBendDiameter = 0.0;
			stirrupDiameter = 0.0;
			material = new BarMaterial();
		}

		public BarBendingSpec(BarBendingSpec BarParam)
		{
			this.bendDiameter = BarParam.BendDiameter();
			this.hookBendDiameter = BarParam.HookBendDiameter();
			this.stirrupDiameter = BarParam.StirrupDiameter();


			// Each cast yields null unless the material is of that type. Spiral is tested before
			// hook, and hook before straight, so a material matching several casts is cloned as
			// the first match in that order.
			StraightBarSpec straightBar = BarParam.Material() as StraightBarSpec;
			HookBarSpec hookBar = BarParam.Material() as HookBarSpec;
			SpiralBarSpec spiralBar = BarParam.Material() as SpiralBarSpec;

			if (null != spiralBar)
			{
				this.material = new SpiralBarSpec(spiralBar);
			}
			else if (null != hookBar)
			{
				this.material = new HookBarSpec(hookBar);
			}
			else if (null != straightBar)
			{
				this.material = new StraightBarSpec(straightBar);
			}
			else
			{
				// Any other material, including a plain BarMaterial, goes through the base copy
				// constructor.
				this.material = new BarMaterial(BarParam.Material());
			}
		}

		public BarBendingSpec(double bendDiam, double bendHookDiam, double bendStirrupDiameter, BarMaterial material)
		{
			this.bendDiameter = bendDiam;
			this.hookBendDiameter = bendHookDiam;
			this.stirrupDiameter = bendStirrupDiameter;
			this.material = material;
		}


		public BarMaterial Material()
		{
			return this.material;
		}

		public void SetMaterial(BarMaterial value)
		{
			this.material = value;
		}

		public double BendDiameter()
		{
			return this.bendDiameter;
		}

		public void SetBendDiameter(double value)
		{
			this.bendDiameter = value;
		}

		public double HookBendDiameter()
		{
			return this.hookBendDiameter;
		}

		public void SetHookBendDiameter(double value)
		{
			this.hookBendDiameter = value;
		}

		public double StirrupDiameter()
		{
			return this.stirrupDiameter;
		}

		public void SetStirrupDiameter(double value)
		{
			this.stirrupDiameter = value;
		}

		public static bool operator ==(BarBendingSpec a, BarBendingSpec b)
		{
			// Diameters count as equal within 0.00001, e.g. 12.000004 and 12.0 compare equal. The
			// stirrup diameter is not compared, and materials are compared with their own !=
			// operator.
			if ((object)a != null && (object)b != null)
			{
				if (Math.Abs(a.BendDiameter() - b.BendDiameter()) > 0.00001)
				{
					return false;
				}
				if (Math.Abs(a.HookBendDiameter() - b.HookBendDiameter()) > 0.00001)
				{
					return false;
				}
				if (a.Material() != b.Material())
				{
					return false;
				}
			}

			// Two null references compare equal; a null against a non-null compares unequal.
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
		public static bool operator !=(BarBendingSpec a, BarBendingSpec b)
		{
			// Defined through == so the two operators always agree.
			if (a == b)
			{
				return false;
			}
			return true;
		}
	}
}
