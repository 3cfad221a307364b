namespace BarGroups
{
    /// <summary>
    /// Bar data of one group of a column (main bars, lap bars or stirrups): diameter, steel
    /// grade, mandrel diameter, hook length and the hook angles in degrees (0: no hook).
    /// </summary>
    internal class BarGroup
    {
        public double Diameter;
        public string Grade = "";
        public string DiameterName = "";
        public double MandrelDiameter;
        public double HookLength;
        public int StartHook;
        public int EndHook;
        public double Mass;
    }
}
