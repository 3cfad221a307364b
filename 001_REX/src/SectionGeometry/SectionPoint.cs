namespace SectionGeometry
{
    /// <summary>
    /// One zone of stirrups along the column height: first and last stirrup positions (from the
    /// column base), the zone end, the spacing and the number of stirrups.
    /// </summary>
    internal class SectionPoint
    {
        public double First;
        public double Last;
        public double End;
        public double Spacing;
        public int Count;

        public SectionPoint(double first, double end, double spacing, int count)
        {
            First = first;
            End = end;
            Spacing = spacing;
            Count = count;
            Last = count > 0 ? first + (count - 1) * spacing : first;
        }
    }
}
