/*
 * Groups consecutive bar positions into spans and measures them. Each span runs from one edge
 * position to the next and adds up the per-gap distances stored with TryAddSpan. The position
 * count, the base edge test and the bar diameters come from the ElementSelection base. Span
 * queries return 0 unless there is exactly one stored distance fewer than there are positions.
 */
namespace BarSpacing
{
    using System;
    using System.Collections.Generic;
    using FootingReinforcement;

    internal class SpacingCalculator : ElementSelection
    {
        /// <summary>
        /// Holds one distance per gap between neighbouring positions, so entry k is the gap between
        /// positions k and k+1.
        /// </summary>
        private List<double> _mIntervals;

        public SpacingCalculator(REX.Common.Revit.Geometry.REXElement Object) : base(Object)
        {
            _mIntervals = new List<double>();
        }

        /// <summary>
        /// Rejects zero, negative and NaN distances, since `d &gt; 0` is false for all of them.
        /// </summary>
        public bool TryAddSpan(double d)
        {
            if (d > 0)
            {
                _mIntervals.Add(d);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Index 0 and the last index always count as edges, so every span has both ends closed.
        /// </summary>
        public override bool IsEdgeIndex(int numDelta)
        {
            int num = Count() - 1;
            return (base.IsEdgeIndex(numDelta) || ((numDelta == 0) || (numDelta == num)));
        }

        /// <summary>
        /// Counts edge positions after index 0, which equals the number of spans. For example, with
        /// five positions and only index 2 an edge in the base, the edges are 0, 2 and 4, giving 2.
        /// </summary>
        public int CountInnerBars()
        {
            int num = 0;
            if (IsData())
            {
                int num2 = 1;
                while (num2 < Count())
                {
                    if (IsEdgeIndex(num2))
                    {
                        num++;
                    }
                    num2++;
                }
            }
            return num;
        }

        /// <summary>
        /// Finds the num-th edge, counting from 0 at index 0, then sums gaps up to the next edge.
        /// With gaps [a,b,c,d] and edges 0, 2 and 4, span 0 is a+b and span 1 is c+d. The inner
        /// loop always returns, because the last index is an edge.
        /// </summary>
        public double GetSpan(int num)
        {
            if (IsValidIndex(num))
            {
                int num2 = -1;
                if (IsData())
                {
                    int i = 0;
                    while (i < Count())
                    {
                        if (IsEdgeIndex(i))
                        {
                            num2++;
                        }
                        if (num2 == num)
                        {
                            double num4 = 0.0;
                            for (int j = i + 1; j < Count(); j++)
                            {
                                if (!IsEdgeIndex(j))
                                {
                                    num4 += _mIntervals[j - 1];
                                }
                                else if (IsEdgeIndex(j) || ((j + 1) == Count()))
                                {
                                    num4 += _mIntervals[j - 1];
                                    return num4;
                                }
                            }
                        }
                        i++;
                    }
                }
            }
            return 0.0;
        }
        /// <summary>
        /// Example: a span of 200 with diameters 12 and 16 gives 200 - 6 - 8 = 186.
        /// </summary>
        public double GetClearSpacing(int num)
        {
            if (IsValidIndex(num))
            {
                double num2 = GetSpan(num);
                return ((num2 - (GetDiameter(num) / 2.0)) - (GetDiameter(num + 1) / 2.0));
            }
            return 0.0;

        }
        private bool IsValidIndex(int index)
        {
            if ((index >= 0) && (index < CountInnerBars()))
                return true;

            return false;
        }

        /// <summary>
        /// Span data is consistent only when there are exactly Count()-1 stored gaps.
        /// </summary>
        private bool IsData()
        {
            if (Count() == _mIntervals.Count + 1)
                return true;

            return false;
        }
    }
}
