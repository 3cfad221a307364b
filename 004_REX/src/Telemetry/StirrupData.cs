namespace Telemetry
{
    /// <summary>
    /// Stirrups in the pier for the section designer: drawn only when closed, with their cover,
    /// spacing and slot in the steel list.
    /// </summary>
    internal class StirrupData
    {
        public bool Closed;

        public double Edge;

        public double Spacing;

        public int BarNumber;
    }
}
