namespace Analysis
{
    /// <summary>
    /// One zone of a bar distribution: the position of the first bar, the spacing and the number
    /// of bars.
    /// </summary>
    internal class Point
    {
        public double Start;
        public double Spacing;
        public int Count;
    }
}
