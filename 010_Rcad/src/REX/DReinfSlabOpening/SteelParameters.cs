using Autodesk.Revit.Symbols;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// One bar kind used by the drawing: diameter, bend diameters, steel name, hook angles (degrees)
    /// and the host bar and hook types it came from.
    /// </summary>
    public struct SteelBar
    {
        public double Diameter;
        public double BendDiameter;
        public double HookBendDiameter;
        public string Steel;
        public int HookStartAngle;
        public int HookEndAngle;
        public RebarBarType BarType;
        public RebarHookType StartHook;
        public RebarHookType EndHook;
    }

    /// <summary>
    /// The bar kinds of one drawing; BarPoint.BarIndex and CurveSpec.BarIndex point into Bars (and
    /// into the detailing program's bar database built beside it).
    /// </summary>
    public struct SteelParameters
    {
        public SteelBar[] Bars;
    }
}
