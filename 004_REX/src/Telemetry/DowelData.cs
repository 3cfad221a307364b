namespace Telemetry
{
    /// <summary>
    /// Dowels for the section designer: whether there are any, their layout, the cover to the
    /// column face, the length up into the column, the foot length in the footing, the counts
    /// along the two column sides (or round a circular column) and their slot in the steel list.
    /// </summary>
    internal class DowelData
    {
        public bool FullLength;

        public DowelLayoutKind Layout;

        public double EdgeDistance;

        public double Length;

        public double AnchorLength;

        public int BarNumber;

        public int LayerCount;

        public int BarCount;
    }
}
