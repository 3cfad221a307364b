using System;

namespace am
{
    /// <summary>
    /// One way a bar size can be bent: the bend diameters (standard bend, stirrup bend, hook bend)
    /// and the material they hold for. A bar size lists one shape per material it exists in.
    /// </summary>
    internal class BarBendShape
    {
        private double bendDiameter;

        private double stirrupBendDiameter;

        private double hookBendDiameter;

        private MaterialDataBase material;

        public BarBendShape()
        {
            material = new MaterialDataBase();
        }

        public BarBendShape(double bend, double stirrupBend, double hookBend, MaterialDataBase material)
        {
            bendDiameter = bend;
            stirrupBendDiameter = stirrupBend;
            hookBendDiameter = hookBend;
            this.material = material;
        }

        public double GetBendDiameter()
        {
            return bendDiameter;
        }

        public double GetStirrupBendDiameter()
        {
            return stirrupBendDiameter;
        }

        public double GetHookBendDiameter()
        {
            return hookBendDiameter;
        }

        /// <summary>
        /// The material this shape is defined for; its name identifies the shape in the lists.
        /// </summary>
        public MaterialDataBase GetDefinition()
        {
            return material;
        }

        public override string ToString()
        {
            return material == null ? "" : material.GetName();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal when the bend diameters agree within 1e-05 and the materials have the same name.
        /// </summary>
        public static bool operator ==(BarBendShape a, BarBendShape b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            if (Math.Abs(a.bendDiameter - b.bendDiameter) > 1E-05 || Math.Abs(a.stirrupBendDiameter - b.stirrupBendDiameter) > 1E-05 || Math.Abs(a.hookBendDiameter - b.hookBendDiameter) > 1E-05)
            {
                return false;
            }
            return (Common2.NamedBase)a.material == (Common2.NamedBase)b.material;
        }

        public static bool operator !=(BarBendShape a, BarBendShape b)
        {
            return !(a == b);
        }
    }
}
