namespace Telemetry
{
    /// <summary>
    /// Footing geometry handed to the section designer and the drawing: the footing base, the
    /// pier top and the column outline as flat x, y, z lists, with the kind of footing and column.
    /// The var_L, var_C and K flags say that the matching outline is already oriented.
    /// </summary>
    internal class GeometryData
    {
        public ExtrusionKind Footing_Type;

        public GeometryShape Column_Type;

        public bool var_L;

        public double[] c_F;

        public bool var_C;

        public double[] c_C;

        public bool K;

        public double[] c_K;

        /// <summary>
        /// Thickness of the footing slab (at its edge for a sloped footing).
        /// </summary>
        public double H;

        public double R;

        public double Bottom_Level;

        public bool Steel_Column;

        public string Steel_Ang;

        public double Angle_Sect;

        /// <summary>
        /// Formwork only: the drawing leaves the reinforcement out.
        /// </summary>
        public bool NT;
    }
}
