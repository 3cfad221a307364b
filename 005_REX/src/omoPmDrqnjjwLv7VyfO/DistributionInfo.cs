namespace omoPmDrqnjjwLv7VyfO
{
    /// <summary>
    /// A straight bar along the parapet for the drawing: its points (flat x, y, z, metres), their
    /// number, its bar kind, steel, diameter, hook angles (degrees) and lengths, bend diameters and
    /// the direction it is seen from.
    /// </summary>
    internal struct DistributionInfo
    {
        public double[] Points;
        public double[] mJSNfc3rl;
        public int ng;
        public int FuenwNXyK;
        public int BarType;
        public string duGUUJRJC;
        public double Diameter;
        public int eUYwDhOdl;
        public int Hf2MafemC;
        public double kTvRHEk2E;
        public double fhGTvNooE;
        public double Wf3iawFaX;
        public double nj;
        public double[] Normal;
        public double[] gtTXBNON9;
        public double[] eglLAi4k8;
    }
}
