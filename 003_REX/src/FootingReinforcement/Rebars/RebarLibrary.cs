using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;

namespace FootingReinforcement
{
    /// <summary>
    /// Reads the document's bar and hook types as the items the pages offer. Lengths are given
    /// in metres (the host keeps feet), angles in radians.
    /// </summary>
    internal static class RebarLibrary
    {
        public static double BarDiameter(RebarBarType type)
        {
            Parameter p = type == null ? null : type.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER);
            return p == null ? 0.0 : p.AsDouble() * UnitConverter.MetresPerFoot;
        }

        /// <summary>Bend diameter of the bar type for straight bars (standard) or for stirrups and ties.</summary>
        public static double BendDiameter(RebarBarType type, bool stirrup)
        {
            if (type == null)
                return 0.0;
            Parameter p = type.get_Parameter(stirrup ? BuiltInParameter.REBAR_BAR_TIE_DIAMETER : BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
            return p == null ? 4.0 * BarDiameter(type) : p.AsDouble() * UnitConverter.MetresPerFoot;
        }

        /// <summary>The steel of the bar type; null when it names no steel material.</summary>
        public static SteelMaterial Steel(Document document, RebarBarType type)
        {
            if (type == null || document == null)
                return null;
            Parameter p = type.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
            if (p == null)
                return null;
            ElementId id = p.AsElementId();
            Autodesk.Revit.Elements.MaterialSteel steel = document.get_Element(ref id) as Autodesk.Revit.Elements.MaterialSteel;
            if (steel == null)
                return null;
            SteelMaterial material = new SteelMaterial();
            material.SetName(steel.Name);
            material.ReductionFactor = steel.ReductionFactor;
            material.SetPoissonRatio(steel.PoissonModulusX);
            material.SetThermalExpansion(steel.ThermalExpansionCoefficientX);
            material.SetUnitWeight(NamedValue(steel, "Unit weight"));
            return material;
        }

        public static double HookAngle(RebarHookType hook)
        {
            Parameter p = hook == null ? null : hook.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR);
            return p == null ? 0.0 : p.AsDouble();
        }

        /// <summary>Style of the hook type: stirrup/tie hooks are marked 1.</summary>
        public static Autodesk.Revit.Structural.Enums.RebarStyle HookStyle(RebarHookType hook)
        {
            Parameter p = hook == null ? null : hook.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE);
            return p != null && p.AsInteger() == 1 ? Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie : Autodesk.Revit.Structural.Enums.RebarStyle.Standard;
        }

        /// <summary>The value of the parameter of that name on the element; 0 when it has none.</summary>
        private static double NamedValue(Autodesk.Revit.Element element, string name)
        {
            foreach (Parameter p in element.Parameters)
                if (p.Definition != null && p.Definition.Name == name)
                    return p.AsDouble();
            return 0.0;
        }

        /// <summary>The straight extension of the hook in bar diameters.</summary>
        public static double HookLengthFactor(RebarHookType hook)
        {
            if (hook == null)
                return 0.0;
            Parameter p = hook.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            return p == null ? 0.0 : p.AsDouble();
        }

        /// <summary>The bar type as the bar size item the pages offer (its one variant: bend diameters and steel).</summary>
        public static BarDiameterItem ResolveBar(Document document, RebarBarType type)
        {
            if (type == null)
                return new BarDiameterItem();
            double bend = BendDiameter(type, false);
            BarSpacingItem variant = new BarSpacingItem(bend, BendDiameter(type, true), bend, Steel(document, type));
            return new BarDiameterItem(type.Name, BarDiameter(type), variant);
        }

        public static Angle ResolveHook(RebarHookType hook)
        {
            if (hook == null)
                return new Angle();
            return new Angle(hook.Name, HookAngle(hook), HookLengthFactor(hook));
        }
    }
}
