using System;
using Orientations;

namespace MaterialTools
{
    /// <summary>
    /// Named material with its category, orientation, modulus and Poisson ratio. Equality compares
    /// the names, categories and orientation exactly and the numbers within 1e-5.
    /// </summary>
    internal class MaterialBase
    {
        public OrientationKind Orientation;
        private string name = "";
        private string category = "";
        private double modulus;
        private double poissonRatio;

        public MaterialBase()
        {
            OnCreate();
        }

        public virtual void OnCreate()
        {
            name = "";
            category = "";
            modulus = 0;
            poissonRatio = 0;
            Orientation = OrientationKind.Member0;
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value ?? "";
        }

        public string GetCategory()
        {
            return category;
        }

        public void SetCategory(string value)
        {
            category = value ?? "";
        }

        public OrientationKind GetOrientation()
        {
            return Orientation;
        }

        public double GetModulus()
        {
            return modulus;
        }

        public void SetModulus(double value)
        {
            modulus = value;
        }

        public double GetPoissonRatio()
        {
            return poissonRatio;
        }

        public void SetPoissonRatio(double value)
        {
            poissonRatio = value;
        }

        public static bool operator ==(MaterialBase a, MaterialBase b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            return a.name == b.name && a.category == b.category && a.Orientation == b.Orientation
                && Math.Abs(a.modulus - b.modulus) <= 0.00001 && Math.Abs(a.poissonRatio - b.poissonRatio) <= 0.00001;
        }

        public static bool operator !=(MaterialBase a, MaterialBase b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as MaterialBase;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
    }
}
