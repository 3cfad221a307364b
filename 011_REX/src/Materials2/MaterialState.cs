/*
 * Extends the base material with four dimensions (weight, height, width and thickness) and adds a
 * default constructor, a copy constructor, a reset and an equality test that allows for small
 * differences. Equality first defers to the base type's own == operator and then compares each
 * dimension within a tolerance of 0.00001.
 */
namespace Materials2
{
    internal class MaterialState : MaterialData.Material2
    {
        public double Weight;
        
        public double Height;
        
        public double Width;
        
        public double Thickness;

        public MaterialState()
        {
            // Reset runs first, so it cannot clear the thickness of 0.02 and the Poisson ratio of
            // 0.2 that are set after it.
            Reset();
            materialType = dM1e3vLYhKV4dYvN6C0.MaterialField.Name;
            Weight = 0.0;
            Height = 0.0;
            Width = 0.0;
            Thickness = 0.02;

            SetPoissonRatio(0.2);
        }

        public MaterialState(MaterialState Material)
        {
            // With a null source, no base setters are called and every dimension keeps its default
            // of 0.0.
            if (Material != null)
            {
                Width = Material.Width;
                Thickness = Material.Thickness;
                SetName(Material.Name());
                SetPoissonRatio(Material.PoissonRatio());
                Height = Material.Height;
                SetThermalExpansion(Material.ThermalExpansion());
                materialType = Material.MaterialType();
                SetDampingRatio(Material.DampingRatio());
                Weight = Material.Weight;
            }
        }

        public override void Reset()
        {
            base.Reset();
            Weight = 0.0;
            Height = 0.0;
            Width = 0.0;
            // Reset leaves thickness at 0.0, while the default constructor sets it to 0.02
            // afterwards.
            Thickness = 0.0;
        }

        public static bool operator ==(MaterialState a, MaterialState b)
        {
            // When both sides are non-null, any dimension that differs by more than 0.00001 makes
            // them unequal. For example, thicknesses of 0.02 and 0.020005 differ by 0.000005, so
            // they still count as equal.
            if (((object)a != null) && ((object)b != null))
            {
                // Casting to the base type selects the base == operator instead of calling this
                // one again.
                if ((MaterialData.Material2)a != (MaterialData.Material2)b)
                {
                    return false;
                }

                if (System.Math.Abs((double)a.Thickness - (double)b.Thickness) > 0.00001)
                {
                    return false;
                }

                if (System.Math.Abs((double)a.Width - (double)b.Width) > 0.00001)
                {
                    return false;
                }

                if (System.Math.Abs((double)a.Height - (double)b.Height) > 0.00001)
                {
                    return false;
                }

                if (System.Math.Abs((double)a.Weight - (double)b.Weight) > 0.00001)
                {
                    return false;
                }
            }

            if (((object)a == null) && ((object)b != null))
            {
                return false;
            }

            if (((object)a != null) && ((object)b == null))
            {
                return false;
            }

            // Two null references are equal.
            return true;
        }

        public static bool operator !=(MaterialState a, MaterialState b)
        {
            return a == b ? false : true;
        }
    }
}
