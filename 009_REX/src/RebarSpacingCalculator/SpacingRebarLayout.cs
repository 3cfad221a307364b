/*
 * Extends ElementSizer with a list of distances between neighboring groups: entry k is the
 * distance from group k to group k+1. The list fits only when GroupCount equals its length plus
 * one, and every query returns 0 until it does. Groups that pass MatchesFilterAt count as visible,
 * and the first and last always pass. GetPosition adds up the distances from one visible group to
 * the next visible group. GetClearDistance takes that total and subtracts half the size of each
 * bounding group.
 */
namespace RebarSpacingCalculator
{
    using System;
    using System.Collections.Generic;

    internal class SpacingRebarLayout : Structural.Sizing.ElementSizer
    {
        private List<double> hsum;

        public SpacingRebarLayout(REX.Common.Revit.Geometry.REXElement Object)
            : base(Object)
        {
            this.hsum = new List<double>();
        }

        /// <summary>
        /// Accepts only positive distances. Zero or a negative value is ignored and reported as
        /// false, and this can leave the list too short for isHeightList.
        /// </summary>
        public bool AddSpacing(double hsum)
        {
            if (hsum > 0.0)
            {
                this.hsum.Add(hsum);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forces the first and last group to count as visible, so every run of distances ends on a
        /// visible group.
        /// </summary>
        public override bool MatchesFilterAt(int n)
        {
            int len = this.GroupCount() - 1;
            if (base.MatchesFilterAt(n) || n == 0 || n == len)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts visible groups after the first, which equals the number of gaps between visible
        /// groups. For 4 groups with 0, 2 and 3 visible, the count is 2.
        /// </summary>
        public int VisibleNodeCount()
        {
            int cnt = 0;
            if (this.isHeightList())
            {
                for (int i = 1; i < this.GroupCount(); i++)
                {
                    if (MatchesFilterAt(i))
                        cnt++;
                }
            }
            return cnt;
        }

        /// <summary>
        /// Trace with distances [1, 2, 3] and visible groups 0, 2 and 3: gap 0 starts at group 0,
        /// adds 1 for hidden group 1 and 2 for group 2, and returns 3. Gap 1 starts at group 2 and
        /// returns 3.
        /// </summary>
        public double GetPosition(int gap)
        {
            if (isGap(gap))
            {
                int cnt = -1;
                if (this.isHeightList())
                {
                    for (int i = 0; i < this.GroupCount(); i++)
                    {
                        if (MatchesFilterAt(i))
                            cnt++;

                        if (cnt == gap)
                        {
                            double sum = 0.0;
                            for (int j = i + 1; j < this.GroupCount(); j++)
                            {
                                if (!MatchesFilterAt(j))
                                {
                                    sum += this.hsum[j - 1];
                                }
                                else if (MatchesFilterAt(j) || j + 1 == this.GroupCount())
                                {
                                    sum += this.hsum[j - 1];
                                    return sum;
                                }
                            }
                        }
                    }
                }
            }
            // Reached for a gap index out of range or when the distance list does not match the
            // group count.
            return 0.0;
        }

        public double GetClearDistance(int gap)
        {
            if (isGap(gap))
            {
                double sum = GetPosition(gap);
                // Position minus half the sizes of the two visible groups bounding the gap. For
                // example, 5 - 0.4/2 - 0.6/2 = 4.5.
                return sum - this.GetGroupSize(VisibleGroupIndex(gap)) / 2 - this.GetGroupSize(VisibleGroupIndex(gap + 1)) / 2;
            }
            return 0.0;
        }

        /// <summary>
        /// Maps the k-th visible group to its raw index. With visible groups 0, 2 and 3, k = 1
        /// gives 2. It returns -1 when fewer than k + 1 groups are visible.
        /// </summary>
        private int VisibleGroupIndex(int k)
        {
            int cnt = -1;
            for (int i = 0; i < this.GroupCount(); i++)
            {
                if (MatchesFilterAt(i))
                {
                    cnt++;
                    if (cnt == k)
                        return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Valid gaps run from 0 to VisibleNodeCount - 1, so 0 is also valid whenever at least two
        /// groups are visible.
        /// </summary>
        bool isGap(int n)
        {
            if (n >= 0 && n < this.VisibleNodeCount())
            {
                return true;
            }
            return false;
        }

        bool isHeightList()
        {
            if (this.GroupCount() == this.hsum.Count + 1)
                return true;
            return false;
        }

    }
}
