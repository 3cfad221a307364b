/*
 * Plain value struct grouping a title, scale, X and Y offsets, row and column counts, and three
 * untyped object references.
 */
namespace RebarData
{
    internal struct RebarSnapshot
    {
        public string Title;
        public double Scale;
        public double OffsetX;
        public double OffsetY;
        public int Rows;
        public int Columns;
        public object Source;
        public object Target;
        public object Owner;
    }
}
