using System.Collections.Generic;

namespace Analysis
{
    /// <summary>
    /// A bar bent along a polyline (a stirrup when closed): its points as a flat X, Y, Z array
    /// and the data of its catalog record.
    /// </summary>
    internal class Layer
    {
        public double[] Points;
        public bool IsClosed;
        public int BarIndex;
        public double Diameter;
        public double Cover;
        public string SteelName = "";
        public double BendDiameter;
        public int StartHookAngle;
        public int EndHookAngle;
        public double StartHookLength;
        public double EndHookLength;
    }

    /// <summary>Bar polylines given to every footing of a run.</summary>
    internal class LayerList : List<Layer>
    {
    }
}
