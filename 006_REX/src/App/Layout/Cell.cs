namespace App.Layout
{
    /// <summary>
    /// One spacing zone along the pile: bars from Start every Spacing, Count of them, up to End.
    /// </summary>
    internal struct Cell
    {
        public double Start;
        public double End;
        public double Spacing;
        public int Count;
    }
}
