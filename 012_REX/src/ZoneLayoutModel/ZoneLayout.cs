using System.Collections.Generic; // List etc

namespace ZoneLayoutModel
{
    /// <summary>
    /// Keeps lengths between control points of a zone layout
    /// </summary>
    /// <remarks>
    /// First control point (flag 0) and last control point (flag jrvdcVaLg() - 1) are always boundaries
    /// </remarks>
    internal class ZoneLayout : Yaa9vrKjAiWud19Ju0v.ZoneCollectionBase
    {
        /// <summary>
        /// The list holds one gap per pair of neighbouring control points, filled in order by
        /// AddZoneLength.
        /// </summary>
        public ZoneLayout(REX.Common.Revit.Geometry.REXElement Object) : base(Object) { lengths = new List<double>(); }

        /// <summary>
        /// Stores distance between control point and the control point before it
        /// </summary>
        private List<double> lengths;

        /// <summary>
        /// Zero and negative lengths are refused and not stored, so they never shift the gaps that
        /// follow.
        /// </summary>
        public bool AddZoneLength(double length)
        {
            if (length > 0) { lengths.Add(length); return true; }
            return false;
        }

        public override bool IsBoundary(int Flag)
        {
            // Indices from 0 to jrvdcVaLg() - 1 are counted; the first and last are boundaries
            // whatever the base class says.
            int LastIndex = jrvdcVaLg() - 1;
            if (base.IsBoundary(Flag) || Flag == 0 || Flag == LastIndex) { return true; }

            return false;
        }

        /// <summary>
        /// Gets amount of segments between boundaries
        /// </summary>
        public int SegmentCount
        {
            get
            {
                int RetValue = 0;

                // Counting starts at 1, so each boundary after the first closes one segment. With
                // control points 0..3 and boundaries at 0, 2 and 3, there are 2 segments.
                if (HasAllLengths)
                    for (int i = 1; i < jrvdcVaLg(); i++)
                        if (IsBoundary(i)) { RetValue++; }

                return RetValue;
            }
        }

        /// <summary>
        /// Length of segment between two neighbouring boundaries
        /// </summary>
        /// <remarks>
        /// First segment has index=0, second - index=1 etc
        /// </remarks>
        public double GetSegmentLength(int index)
        {
            // Until every length is stored, no segment exists and 0 is returned.
            if (SegmentExists(index))
            {
                int i, Index = -1;
                if (HasAllLengths)
                    for (i = 0; i < jrvdcVaLg(); i++)
                    {
                        if (IsBoundary(i)) { Index++; }
                        if (Index == index)
                        {
                            double RetValue = 0;
                            for (int j = i + 1; j < jrvdcVaLg(); j++)
                            {
                                if (!IsBoundary(j))
                                {
                                    // lengths[j - 1] is the gap from point j - 1 to point j. With
                                    // lengths [1, 2, 3] and boundaries 0, 2 and 3, segment 0 is 1
                                    // + 2 = 3 and segment 1 is 3.
                                    RetValue += lengths[j - 1];
                                }
                                else if (IsBoundary(j) || j + 1 == jrvdcVaLg())
                                {
                                    RetValue += lengths[j - 1];
                                    return RetValue;
                                }
                            }
                        }
                    }
            }
            return 0;
        }

        /// <summary>
        /// Segment length reduced by half of the values at both of its boundaries
        /// </summary>
        /// <remarks>
        /// First segment has index=0, second - index=1 etc
        /// </remarks>
        public double GetSegmentCenter(int index)
        {
            if (SegmentExists(index))
            {
                double RetValue = GetSegmentLength(index);
                // Half of ytGBBTH5o at each end boundary is taken off; for example a length of 3
                // with values 0.2 and 0.4 gives 3 - 0.1 - 0.2 = 2.7.
                return RetValue - ytGBBTH5o(index) / 2 - ytGBBTH5o(index + 1) / 2;
            }
            return 0;
        }

        /// <summary>
        /// Checks if segment with index exists
        /// </summary>
        private bool SegmentExists(int index)
        {
            if (index >= 0 && index < SegmentCount) { return true; }
            return false;
        }

        /// <summary>
        /// Returns true if a length is stored for every pair of neighbouring control points
        /// </summary>
        private bool HasAllLengths
        {
            get
            {
                // n control points need n - 1 lengths between them.
                if (jrvdcVaLg() == lengths.Count + 1) { return true; }
                return false;
            }
        }
    }
}
