namespace REX.DReinfPileCap
{
    /// <summary>
    /// A single bar added to a bar set: its points, and the angle and direction it is turned by.
    /// </summary>
    internal class BarArc
    {
        public double[] Points;
        public double Angle;
        public double[] Direction;
    }
}
