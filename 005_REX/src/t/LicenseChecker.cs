using Autodesk.Revit.Symbols;

namespace t
{
    /// <summary>
    /// What the rebar service answers besides making bars: whether the extension may make them
    /// (the framework's licence level), the angle of a hook type and the steel of a bar type.
    /// </summary>
    internal interface LicenseChecker
    {
        bool IsLicensed();
        double ACRI8SsJp(RebarHookType hookType);
        ag.SteelMaterialDescriptor f8xpRba30(RebarBarType barType);
    }
}
