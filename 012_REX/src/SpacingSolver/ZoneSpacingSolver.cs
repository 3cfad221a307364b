/*
 * Lays out groups of evenly spaced rods along a line, giving one SpacingGroup (start, length,
 * spacing, count) per zone. The six-value constructor builds zones from a plain length and spacing
 * plus a dense length and spacing. The array constructor takes zone boundary positions and one
 * spacing per zone. Either path fills positions, spacings and groups inside the constructor, then
 * shifts zone starts and drops rods so neighbouring zones keep gaps that fit their spacings.
 */
using System;

namespace SpacingSolver
{
    /// <summary>
    /// Calculates rod groups for spacing zones
    /// </summary>
    internal class ZoneSpacingSolver
    {
        double zoneLength;
        double spacing;
        double denseLength;
        double denseSpacing;
        /// <summary>
        /// Position of first zone
        /// </summary>
        double firstZonePosition;
        /// <summary>
        /// Start of each zone's first rod. With the array constructor it first holds zone
        /// boundaries and needs one more entry than spacings, because zone i reads positions[i +
        /// 1].
        /// </summary>
        double[] positions;
        double[] spacings;
        /// <summary>
        /// N of zones
        /// </summary>
        int zoneCount;
        SpacingGroup[] groups;

        /// <summary>
        /// Creates calculator class for spacing zones
        /// </summary>
        /// <param name="_dLen">Length of zone</param>
        /// <param name="_dDist">Rod spacing of zone</param>
        /// <param name="_dDenseLen">Length of dense zone</param>
        /// <param name="_dDenseDist">Rod spacing of dense zone</param>
        /// <param name="_nZones">Number of zones</param>
        /// <param name="_dFirstZonePos">Position of first zone</param>
        public ZoneSpacingSolver(double _dLen, double _dDist,
          double _dDenseLen, double _dDenseDist, int _nZones, double _dFirstZonePos)
        {
            zoneLength = _dLen;
            spacing = _dDist;
            denseLength = _dDenseLen;
            denseSpacing = _dDenseDist;
            zoneCount = _nZones;
            firstZonePosition = _dFirstZonePos;

            CalculateZones();
        }

        public ZoneSpacingSolver(double[] _coords, double[] _spacing) : this(_coords, _spacing, true) { }

        public ZoneSpacingSolver(double[] _coords, double[] _spacing, bool smooth)
        {
            // Inputs are copied because positions is shifted in place during recalculation and
            // smoothing.
            positions = new double[_coords.Length];
            _coords.CopyTo(positions, 0);
            spacings = new double[_spacing.Length];
            _spacing.CopyTo(spacings, 0);

            RecalculateZones(smooth);
        }

        /// <summary>
        /// Calculates zones
        /// </summary>
        private void CalculateZones()
        {
            // zoneCount must be at least 1, since element 0 is always written. Indices 0 to 2 are
            // the only ones filled: a plain zone, then a dense start zone, then a mirrored dense
            // end zone. k indexes the plain zone, and divisor splits its leftover length between
            // its sides.
            groups = new SpacingGroup[zoneCount];
            double[] lengths = new double[zoneCount];
            spacings = new double[zoneCount];
            positions = new double[zoneCount];
            int[] rodCounts = new int[zoneCount];
            int k = 0;
            double offset;
            double divisor = 2.0;

            lengths[0] = zoneLength;
            spacings[0] = spacing;
            positions[0] = firstZonePosition;

            if (zoneCount > 1)
            {
                k = 1;
                divisor = 1.0;
                lengths[k] = lengths[0];
                spacings[k] = spacings[0];
                lengths[0] = denseLength;
                spacings[0] = denseSpacing;

                // Rounds the dense rod count to the nearest whole number, snaps the dense length
                // to whole spacings, and starts the plain zone where the dense rods end.
                rodCounts[0] = (int)(lengths[0]/spacings[0] + 0.5) + 1;
                lengths[0] = (rodCounts[0] - 1)*denseSpacing;
                lengths[k] -= lengths[0];
                positions[k] = positions[0] + lengths[0];
            }
            if (zoneCount > 2)
            {
                divisor = 2.0;
                lengths[2] = lengths[0];
                spacings[2] = spacings[0];
                positions[2] = positions[0] + zoneLength - lengths[2];
                rodCounts[2] = rodCounts[0];
                lengths[k] -= lengths[2];
            }
            //--- calculate parameters of the group of rods
            rodCounts[k] = (int)(lengths[k]/spacings[k]) + 1;
            // With three zones, if one more spacing after the last plain rod would land within 0.1
            // of the plain length, one rod is dropped.
            if ( (Math.Abs(rodCounts[k]*spacings[k] - lengths[k]) < 0.1) && (zoneCount > 2) )
            {
                rodCounts[k] -= 1;
            }
            offset = (lengths[k] - (rodCounts[k] - 1)*spacings[k]) / divisor;
            if (zoneCount > 1)
            {
                // Drops rods until each leftover side is at least the dense spacing. Example:
                // start 0, zoneLength 3.0, spacing 0.25, denseLength 0.5, denseSpacing 0.1 gives 6
                // dense rods over 0.5. The plain 2.5 first gets 11 rods with offset 0, then 10
                // rods with offset 0.25, so it starts at 0.75.
                while ( offset < spacings[0] )
                {
                    offset = (lengths[k] - (--rodCounts[k] - 1)*spacings[k]) / divisor;
                }
            }
            positions[k] += offset;

            lengths[k] = (rodCounts[k] - 1)*spacings[k];

            if (zoneCount == 2)
            {
                SmoothTwoZones(ref lengths, ref rodCounts);
            }
            for(int i = 0; i < zoneCount; i++)
                groups[i] = CreateGroup(positions[i], lengths[i], spacings[i], rodCounts[i]);
        }

        private void RecalculateZones(bool smooth)
        {
            zoneCount = spacings.Length;
            groups = new SpacingGroup[zoneCount];
            double[] lengths = new double[zoneCount];
            int[] rodCounts = new int[zoneCount];
            double offset = 0.0;

            // recalculate data for every zone
            for (int i = 0; i < zoneCount; i++)
            {
                zoneLength = positions[i+1] - positions[i];
                lengths[i] = zoneLength;
                // calculate parameters of the group of rods
                if (spacings[i] > 0)
                {
                    // The 1e-5 lets an exact multiple such as 0.3 / 0.1 count as 3. An inner zone
                    // gets one more rod only if its rods would not reach its end, while the last
                    // zone always does. A zone with spacing 0 or less keeps 0 rods.
                    rodCounts[i] = (int)(zoneLength / spacings[i] + 1e-5);
                    if (i == zoneCount - 1 ||
                        rodCounts[i] * spacings[i] < zoneLength)
                    {
                        ++rodCounts[i];
                    }
                    lengths[i] = (rodCounts[i] - 1) * spacings[i];

                    // expand last zone
                    if (i == zoneCount - 1)
                    {
                        // Moves the last zone so its rods end on the final boundary, or centres it
                        // when it is the only zone.
                        offset = zoneLength - lengths[i];
                        if (zoneCount == 1) { offset /= 2.0; }
                        positions[i] += offset;
                    } 
                }
            }
            if (smooth)
            {
                if (zoneCount == 2)
                {
                    SmoothTwoZones(ref lengths, ref rodCounts);
                }
                else if (zoneCount > 2)
                {
                    SmoothInnerZones(ref lengths, ref rodCounts);
                }
            }
            for (int i = 0; i < zoneCount; i++)
                groups[i] = CreateGroup(positions[i], lengths[i], spacings[i], rodCounts[i]);
        }

        private void SmoothTwoZones(ref double[] lengths, ref int[] rodCounts)
        {
            // reduce rod count of zone having smaller spacing, then share the remaining gap
            double width1 = 0.0;
            // Example with boundaries 0, 1, 2 and spacings 0.3, 0.25: the gap 0.1 is below 0.25,
            // so zone 1 loses its first rod and starts at 1.25. The new gap of 0.35 exceeds 0.3,
            // so zone 0 moves about 0.027 forward and zone 1 about 0.023 back.
            double gap = positions[1] - positions[0] - lengths[0];
            if (gap < Math.Min(spacings[0], spacings[1]))
            {
                if (spacings[0] < spacings[1])
                {
                    rodCounts[0]--;
                    lengths[0] -= spacings[0];
                }
                else
                {
                    rodCounts[1]--;
                    lengths[1] -= spacings[1];
                    positions[1] += spacings[1];
                }
                gap = positions[1] - positions[0] - lengths[0];
            }
            if (gap > Math.Max(spacings[0], spacings[1]))
            {
                width1 = gap - Math.Max(spacings[0], spacings[1]);
                // The excess over the larger spacing is shared in proportion to the spacings,
                // leaving a gap equal to the larger spacing.
                positions[0] += width1 * spacings[0] / (spacings[0] + spacings[1]);
                positions[1] -= width1 * spacings[1] / (spacings[0] + spacings[1]);
            }
        }

        private void SmoothInnerZones(ref double[] lengths, ref int[] rodCounts)
        {
            // reduce rod count of zone having smaller spacing until gaps fit the spacings
            double gap0 = 0.0, gap1 = 0.0;
            double span;
            bool bool0 = false;

            for (int i = 1; i < zoneCount - 1; i++)
            {
                if (rodCounts[i] > 0)
                    do
                    {
                        if (bool0)
                        {
                            if (gap0 < Math.Min(spacings[i - 1], spacings[i]))
                            {
                                if (spacings[i - 1] < spacings[i])
                                {
                                    rodCounts[i - 1]--; lengths[i - 1] -= spacings[i - 1];
                                }
                                else
                                {
                                    rodCounts[i]--;
                                    lengths[i] -= spacings[i];
                                }
                            }
                            else
                            {
                                if (spacings[i] < spacings[i + 1])
                                {
                                    rodCounts[i]--;
                                    lengths[i] -= spacings[i];
                                }
                                else
                                {
                                    rodCounts[i + 1]--;
                                    lengths[i + 1] -= spacings[i + 1];
                                }
                            }
                        }
                        bool0 = true;

                        // Span is the free room around zone i, split in the ratio spacings[i - 1]
                        // : spacings[i + 1]. Each later pass drops one rod from the side whose gap
                        // is too small.
                        span = positions[i + 1] - positions[i - 1] - lengths[i - 1] - lengths[i];
                        gap0 = spacings[i - 1] / (spacings[i - 1] + spacings[i + 1]) * span;
                        gap1 = span - gap0;

                        positions[i] = positions[i - 1] + lengths[i - 1] + gap0;
                    } while (gap0 < Math.Min(spacings[i - 1], spacings[i])
                      || gap1 < Math.Min(spacings[i], spacings[i + 1]));
            }
        }

        /// <summary>
        /// Creates a SpacingGroup
        /// </summary>
        /// <param name="position">Set position</param>
        /// <param name="length">Set total length</param>
        /// <param name="rodSpacing">Set rod spacing</param>
        /// <param name="rodCount">Set number of rods</param>
        /// <returns>Group of rods</returns>
        private SpacingGroup CreateGroup(double position,
          double length, double rodSpacing, int rodCount)
        {
            // The local is used without new, which C# allows only for a struct whose fields are
            // all assigned first.
            SpacingGroup RetValue;

            RetValue.Start = position;
            RetValue.Length = length;
            RetValue.Spacing = rodSpacing;
            RetValue.Count = rodCount;

            return RetValue;
        }

        public SpacingGroup[] GetSegments()
        {
            // Returns the stored array itself, so edits to its elements change the solver's
            // groups.
            return groups;
        }
    }
}
