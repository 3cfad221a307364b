namespace REX.DReinfPileCap
{
    /// <summary>
    /// Part of a bar distribution: Count bars Spacing apart, the first at Start along the
    /// distribution direction.
    /// </summary>
    internal struct DistributionZone
    {
        public double Start;
        public double Spacing;
        public int Count;
    }
}
