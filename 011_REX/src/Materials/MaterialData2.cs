/*
 * Extends Material2 with ambient, diffuse, specular, shininess, density and roughness values, and
 * defines equality that checks the Material2 part first and then each added value within a small
 * tolerance.
 */
using System;
using MaterialData;

namespace Materials
{
    internal class MaterialData2: Material2
	{
	    public double Ambient;
	    public double Diffuse;
		public double Specular;
	    public double Shininess;
        public double Density;
        public double Roughness;


		#region Constructors

		public MaterialData2()
			: base()
		{
            // Reset clears everything first, and the defaults are applied after it: density 1.66,
            // roughness 0.06, Poisson ratio 0.29 and a fixed material type.
            Reset();

			this.materialType = dM1e3vLYhKV4dYvN6C0.MaterialField.Diameter;
			Ambient = 0;
			Diffuse = 0;
			Specular = 0;
			Shininess = 0;
			Density = (double)1.66;
			Roughness = (double)0.06;
			base.SetPoissonRatio((double)0.29);

		}

		public MaterialData2(MaterialData2 Material)
			: base()
		{
			// A null source leaves the added fields at 0, because Reset is not called on this
			// path.
			if (null != Material)
			{
				Roughness = Material.Roughness;
				Shininess = Material.Shininess;
				Specular = Material.Specular;
                SetName(Material.Name());
				SetPoissonRatio(Material.PoissonRatio());
				Density = Material.Density;
				Diffuse = Material.Diffuse;
                SetThermalExpansion(Material.ThermalExpansion());
                materialType = Material.MaterialType();
                SetDampingRatio(Material.DampingRatio());
                Ambient = Material.Ambient;
			}
		}

		#endregion
    
	    /// <summary>
	    /// base.Reset runs first, so base state is cleared before the six added fields are zeroed.
	    /// </summary>
	    public override void Reset()
		{
            //invoke base method
            base.Reset();

            this.Ambient = 0;
            this.Diffuse = 0;
            this.Specular = 0;
            this.Shininess = 0;
            this.Density = 0;
            this.Roughness = 0;
		}

		public static bool operator== (MaterialData2 a, MaterialData2 b)
		{
			// The object casts avoid recursing into this operator. Values match within 0.00001, so
			// densities 1.66 and 1.660005 are equal, but 1.66 and 1.66002 are not.
			if ( (object)a != null && (object)b != null )
            {
                if ((Material2)a != (Material2)b)
                    return false;

                if (Math.Abs(a.Roughness - b.Roughness) > 0.00001) return false;
				if (Math.Abs(a.Shininess - b.Shininess) > 0.00001) return false;
                if (Math.Abs(a.Specular - b.Specular) > 0.00001) return false;
                if (Math.Abs(a.Density - b.Density) > 0.00001) return false;
                if (Math.Abs(a.Diffuse - b.Diffuse) > 0.00001) return false;
                if (Math.Abs(a.Ambient - b.Ambient) > 0.00001) return false;
                
            }

            if ((object)a == null && (object)b != null)
				return false;

			if ( (object)a != null && (object)b == null )
				return false;

			// Reached when both operands are null or every compared value matches.
			return true;
		}

		public static bool operator!= (MaterialData2 a, MaterialData2 b)
		{
			// Defined as the negation of ==, so the two operators always agree.
			if (a == b)
				return false;
			return true;
		}
	}
}
