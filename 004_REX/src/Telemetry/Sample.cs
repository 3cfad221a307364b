namespace Telemetry
{
    /// <summary>
    /// Main bars of the footing for the section designer: covers and spacings of the lower layer
    /// (Variance, Total, Ratio, Maximum, Minimum) and of the optional upper layer (IsActive,
    /// Threshold, Mean, Scale, Offset, Weight), the outline edges they start from (Level, Count)
    /// and their slots in the steel list (Version, Capacity for the lower layer, Index, Rank for
    /// the upper one).
    /// </summary>
    internal class Sample
    {
        public double Variance;

        public double Total;

        public double Ratio;

        public double Maximum;

        public double Minimum;

        public int Level;

        public int Version;

        public int Capacity;

        public bool IsActive;

        public double Threshold;

        public double Mean;

        public double Scale;

        public double Offset;

        public double Weight;

        public int Count;

        public int Index;

        public int Rank;
    }
}
