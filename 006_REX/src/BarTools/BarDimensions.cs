using MaterialTools;

namespace BarTools
{
    /// <summary>
    /// Bend diameters of a bar type (bar, stirrup, hook; base units) and its material.
    /// </summary>
    internal class BarDimensions
    {
        public double BendDiameter;
        public double StirrupBendDiameter;
        public double HookBendDiameter;
        private readonly MaterialBase material;

        public BarDimensions(double bendDiameter, double stirrupBendDiameter, double hookBendDiameter, MaterialBase material)
        {
            BendDiameter = bendDiameter;
            StirrupBendDiameter = stirrupBendDiameter;
            HookBendDiameter = hookBendDiameter;
            this.material = material ?? new MaterialBase();
        }

        public MaterialBase GetDefinition()
        {
            return material;
        }
    }
}
