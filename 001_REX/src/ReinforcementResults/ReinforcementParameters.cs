using NumericBuffers;
using REX.Common.Geometry;
using SectionGeometry;

namespace ReinforcementResults
{
    /// <summary>
    /// The reinforcement of one column section: longitudinal bars, lap (dowel) bars, stirrups and
    /// the stirrup zones along the height of each stirrup.
    /// </summary>
    internal struct ReinforcementParameters
    {
        public REXSectionType SectionType;
        public int BarCount;
        public RunState[] BarShapes;
        public int LapBarCount;
        public RunState[] LapBarShapes;
        public int StirrupCount;
        public CurveSegment[] StirrupCurves;
        public SectionPoint[][] StirrupLayouts;
        /// <summary>
        /// Zone kind the layouts were built with (1 one zone, 2 a dense zone at the bottom, 3 dense
        /// zones at both ends).
        /// </summary>
        public int Orientation;
    }
}
