using Autodesk.Revit.Symbols;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// What the extension asks the rebar library about the CAD host's bar and hook types.
    /// </summary>
    internal interface IRebarQuery
    {
        bool LoadTypes();
        SteelMaterialData GetSteelGrade(RebarBarType barType);
        double GetHookAngle(RebarHookType hookType);
    }
}
