namespace Telemetry
{
    /// <summary>
    /// One designed bar: its axis points, length, shape code, hook angles (whole degrees), cover,
    /// the direction it is laid out in and its slot in the steel list.
    /// </summary>
    internal class BarDefinition
    {
        public string Shape;

        public double[] Points;

        public double Length;

        public int HookStart;

        public int HookEnd;

        public double Cover;

        public double[] Direction;

        public int SteelIndex;
    }
}
