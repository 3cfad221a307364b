namespace Telemetry
{
    /// <summary>
    /// One bar of the design in the detailing program's terms: diameter, steel grade, bend and
    /// hook-bend diameters, and the hook angles (whole degrees) at its start and end.
    /// </summary>
    internal struct SingleReinforceData
    {
        public double Diameter;

        public string Steel;

        public double BendDiameter;

        public double HookBendDiameter;

        public int HookStart;

        public int HookEnd;
    }
}
