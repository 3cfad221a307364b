/*
 * Holds several numeric arrays with scalar settings, a count, a sort flag, a title and a version
 * number as one mutable value type. Assigning it copies the scalar fields, but both copies keep
 * pointing at the same arrays.
 */
namespace Arrays
{
    internal struct SeriesData
    {
        public double[] Values;

        public int Count;

        public bool IsSorted;

        public double[] Minimums;

        public int Rank;

        public double[] Weights;

        public double[] Factors;

        public double[] Offsets;

        public string Title;

        public double Tolerance;

        public int Steps;

        public int Pitch;

        public double Ratio;

        public double Rate;

        public double Span;

        public double Limit;

        public double Threshold;

        public double Baseline;

        public int Version;
    }
}
