using Autodesk.Revit.Symbols;

namespace af
{
    /// <summary>
    /// A bar kind of the drawing: diameter (fc), bend diameters of a bar and a stirrup, steel
    /// name, the host's bar and hook types and the hook angles in degrees.
    /// </summary>
    internal struct SJNKxkr5DcVobsGukem
    {
        public double fc;
        public double mJSNfc3rl;
        public double FuenwNXyK;
        public string vmAq7Ek5b;
        public RebarHookType Hf2MafemC;
        public RebarHookType fhGTvNooE;
        public RebarBarType eUYwDhOdl;
        public int duGUUJRJC;
        public int s4hVW5pvR;
    }
}
