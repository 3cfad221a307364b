using Robotics.Materials;

namespace Measurements
{
    /// <summary>
    /// How a bar kind is bent and of what it is made: the bend diameters (of bends, of stirrup
    /// bends, of hooks) and its material.
    /// </summary>
    internal class BarGeometry
    {
        private double bendDiameter;
        private double stirrupBendDiameter;
        private double hookBendDiameter;
        private HookNameInfo material;

        public BarGeometry(double bendDiameter, double stirrupBendDiameter, double hookBendDiameter, HookNameInfo material)
        {
            this.bendDiameter = bendDiameter;
            this.stirrupBendDiameter = stirrupBendDiameter;
            this.hookBendDiameter = hookBendDiameter;
            this.material = material;
        }

        public double GetBendDiameter() { return bendDiameter; }

        public double GetStirrupBendDiameter() { return stirrupBendDiameter; }

        public double GetHookBendDiameter() { return hookBendDiameter; }

        public HookNameInfo GetMaterial() { return material; }

        /// <summary>The combo lists show the material's name.</summary>
        public override string ToString()
        {
            return material != null ? material.GetName() : "";
        }
    }
}
