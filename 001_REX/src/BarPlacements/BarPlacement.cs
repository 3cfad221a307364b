namespace BarPlacements
{
    /// <summary>
    /// One way a bar type is bent and made: the bend diameters for standard bars, stirrups and
    /// hooks, and the material (a named item, steel data in the CAD host).
    /// </summary>
    internal class BarPlacement
    {
        private double bendDiameter;
        private double stirrupBendDiameter;
        private double hookBendDiameter;
        private ReinforcementBars.BarItem material;

        public BarPlacement(double bendDiameter, double stirrupBendDiameter, double hookBendDiameter, ReinforcementBars.BarItem material)
        {
            this.bendDiameter = bendDiameter;
            this.stirrupBendDiameter = stirrupBendDiameter;
            this.hookBendDiameter = hookBendDiameter;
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

        public ReinforcementBars.BarItem GetMaterial()
        {
            return material;
        }

        public override string ToString()
        {
            return material != null ? material.GetName() : "";
        }
    }
}
