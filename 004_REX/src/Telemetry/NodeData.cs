namespace Telemetry
{
    /// <summary>
    /// A closed bar outline such as a stirrup: its axis points (the first point repeated at the
    /// end, so PointCount is the number of corners plus one), cover, diameter, hook angles and
    /// slot in the steel list.
    /// </summary>
    internal class NodeData
    {
        public double[] Points;

        public int PointCount;

        public double Cover;

        public double Diameter;

        public int SteelIndex;

        public int HookStart;

        public int HookEnd;
    }
}
