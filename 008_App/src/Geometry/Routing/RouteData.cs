/*
 * Holds a route's curve parameter segments, source series and flat sample array, all starting
 * empty.
 */
using System.Collections.Generic;
using Arrays;
using Curves;

namespace Geometry.Routing
{
    class RouteData
    {
        public List<CurveParameters> Segments;
        public List<SeriesData> Sources;
        public double[] Samples;

        public RouteData()
        {
            Segments = new List<CurveParameters>();
            Sources = new List<SeriesData>();
            Samples = new double[0];
        }

        /// <summary>
        /// Write-only: assigning takes value.Samples only and leaves Segments and Sources
        /// unchanged.
        /// </summary>
        public virtual HatchData.CurveSource setValue
        {
            set
            {
                Samples = value.Samples;
            }
        }
    }
}
