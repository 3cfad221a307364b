namespace FootingReinforcement
{
    /// <summary>
    /// One variant of a bar diameter: its bend diameters (bar, stirrup, hook) and its steel.
    /// </summary>
    internal class BarSpacingItem
    {
        private double barBend;
        private double stirrupBend;
        private double hookBend;
        private SteelMaterial material;

        public BarSpacingItem() { }

        public BarSpacingItem(double barBendDiameter, double stirrupBendDiameter, double hookBendDiameter, SteelMaterial steel)
        {
            barBend = barBendDiameter;
            stirrupBend = stirrupBendDiameter;
            hookBend = hookBendDiameter;
            material = steel;
        }

        public double GetBendDiameter() { return barBend; }

        public double GetStirrupBendDiameter() { return stirrupBend; }

        public double GetHookBendDiameter() { return hookBend; }

        public SteelMaterial GetMaterial() { return material; }

        /// <summary>Equal when the bend diameters agree within 1e-5 and the steel names match.</summary>
        public bool Matches(BarSpacingItem other)
        {
            if (other == null) return false;
            string n1 = material == null ? "" : material.GetName();
            string n2 = other.material == null ? "" : other.material.GetName();
            return System.Math.Abs(barBend - other.barBend) < 0.00001 && System.Math.Abs(stirrupBend - other.stirrupBend) < 0.00001
                && System.Math.Abs(hookBend - other.hookBend) < 0.00001 && n1 == n2;
        }

        public override string ToString() { return material == null ? "" : material.GetName(); }
    }
}
