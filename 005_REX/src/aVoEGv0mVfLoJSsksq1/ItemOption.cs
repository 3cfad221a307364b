namespace aVoEGv0mVfLoJSsksq1
{
    /// <summary>
    /// One way a bar type can be bent: the bend diameters of a bar, a stirrup and a hook, and the
    /// steel. Shown in a list by its steel and bend diameter.
    /// </summary>
    internal class ItemOption
    {
        private readonly double bendDiameter;
        private readonly double stirrupBendDiameter;
        private readonly double hookBendDiameter;
        private readonly aLn5bj02syuq8A2Qb3J.SteelMaterialHandle material;

        public ItemOption(double bendDiameter, double stirrupBendDiameter, double hookBendDiameter, aLn5bj02syuq8A2Qb3J.SteelMaterialHandle material)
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

        public aLn5bj02syuq8A2Qb3J.SteelMaterialHandle GetMaterial()
        {
            return material;
        }

        public override string ToString()
        {
            string steel = material != null ? material.GetName() : "";
            return steel + " (" + (bendDiameter * 1000.0).ToString("0.#") + " mm)";
        }
    }
}
