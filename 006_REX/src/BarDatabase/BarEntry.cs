using Autodesk.Revit.Symbols;

namespace BarDatabase
{
    /// <summary>
    /// One bar kind of the drawing: bar type, hooks, diameters (base units), hook angles in whole
    /// degrees and grade.
    /// </summary>
    internal struct BarEntry
    {
        public double Diameter;
        public double BendDiameter;
        public double HookBendDiameter;
        public string Grade;
        public RebarBarType BarType;
        public RebarHookType StartHook;
        public RebarHookType EndHook;
        public int StartHookAngle;
        public int EndHookAngle;
    }
}
