namespace XC58NfrctA3kQd6Tq5B
{
    /// <summary>
    /// A bent bar of the section for the drawing: its points on the axis (flat x, y, z, metres),
    /// its bar kind, hook angles (degrees), spacing along the parapet, and its steel, bend and
    /// bar diameters and hook lengths.
    /// </summary>
    internal struct StirrupInfo
    {
        public double[] Points;
        public int BarType;
        public int StartHook;
        public int EndHook;
        public double Spacing;
        public string fhGTvNooE;
        public double Wf3iawFaX;
        public double kTvRHEk2E;
        public double xr;
        public double eglLAi4k8;
    }
}
