namespace Telemetry
{
    /// <summary>
    /// One zone of a bar distribution along a line: where it starts, how long it is, the bar
    /// spacing and the number of bars in it.
    /// </summary>
    internal struct ControlPoint
    {
        public double Start;

        public double Length;

        public double Spacing;

        public int Count;
    }
}
