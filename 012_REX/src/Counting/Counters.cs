namespace Counting
{
    /// <summary>
    /// Catalog indices of the three bars of a run: the first wall's horizontal bar, the second
    /// wall's horizontal bar and the longitudinal (vertical) bar at the joint.
    /// </summary>
    internal class Counters
    {
        public int FirstCount;

        public int SecondCount;

        public int ThirdCount;
    }
}
