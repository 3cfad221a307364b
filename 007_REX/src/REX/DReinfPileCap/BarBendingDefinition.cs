namespace REX.DReinfPileCap
{
    /// <summary>
    /// How a bar type is bent: the bend diameters of its bends, its stirrup bends and its hooks,
    /// and the material of the bar. A catalogue entry holds one per material.
    /// </summary>
    internal class BarBendingDefinition
    {
        private readonly double bendDiameter;
        private readonly double stirrupBendDiameter;
        private readonly double hookBendDiameter;
        private readonly MaterialData material;

        public BarBendingDefinition(double bendDiameter, double stirrupBendDiameter, double hookBendDiameter, MaterialData material)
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

        public MaterialData GetMaterial()
        {
            return material;
        }
    }
}
