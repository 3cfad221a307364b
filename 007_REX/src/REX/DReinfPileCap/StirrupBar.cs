using System.Collections.Generic;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// A group of loops or stirrups.
    /// </summary>
    internal class StirrupBar : ReinfItem
    {
        public List<StirrupSegment> Segments = new List<StirrupSegment>();

        /// <summary>
        /// Gives every bar its run of axis points before the group is handed to the drawing: a bar
        /// without one gets its corner points.
        /// </summary>
        public void Prepare()
        {
            for (int i = 0; i < Segments.Count; i++)
            {
                StirrupSegment segment = Segments[i];
                if (segment.AxisPoints == null && segment.Points != null)
                {
                    segment.AxisPoints = (double[])segment.Points.Clone();
                    Segments[i] = segment;
                }
            }
        }
    }
}
