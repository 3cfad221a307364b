using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using BarCountItems;
using BarLayers;
using BarPlacements;
using RebarColumn2;

namespace RebarColumn
{
    /// <summary>
    /// Reads the CAD host's rebar bar, hook and cover types into the module's items (lengths in
    /// metres, angles in radians). A missing type gives an empty item, never null.
    /// </summary>
    internal static class RebarCatalog
    {
        internal const double MetresPerFoot = 0.3048;

        public static LayerGroup GetBarType(Document document, RebarBarType barType)
        {
            if (barType == null)
                return new LayerGroup();
            double diameter = Length(barType, BuiltInParameter.REBAR_BAR_DIAMETER);
            double bend = Length(barType, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
            double tie = Length(barType, BuiltInParameter.REBAR_BAR_TIE_DIAMETER);
            SteelMaterialData material = GetMaterial(document, barType);
            return new LayerGroup(barType.Name, diameter, new BarPlacement(bend, tie, bend, material));
        }

        public static BarItem GetHook(RebarHookType hookType)
        {
            if (hookType == null)
                return new BarItem();
            Parameter factor = hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            Parameter angle = hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR);
            return new BarItem(hookType.Name, angle != null ? angle.AsDouble() : 0.0, factor != null ? factor.AsDouble() : 0.0);
        }

        public static CoverData GetCover(RebarCoverType coverType)
        {
            if (coverType == null)
                return new CoverData();
            return new CoverData(coverType.Name, coverType.CoverDistance * MetresPerFoot);
        }

        /// <summary>
        /// The steel of the bar type, named after the host's material; the name alone when the
        /// material is not steel.
        /// </summary>
        private static SteelMaterialData GetMaterial(Document document, RebarBarType barType)
        {
            SteelMaterialData data = new SteelMaterialData();
            Parameter p = barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
            if (p == null || document == null)
                return data;
            ElementId id = p.AsElementId();
            Element material = document.get_Element(ref id);
            if (material == null)
                return data;
            data.SetName(material.Name);
            return data;
        }

        /// <summary>
        /// Hook types marked as variable in orientation are stirrup/tie hooks, the others standard.
        /// </summary>
        public static RebarStyle GetStyle(RebarHookType hookType)
        {
            Parameter p = hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION_VARIABLE);
            return p != null && p.AsInteger() == 1 ? RebarStyle.StirrupTie : RebarStyle.Standard;
        }

        private static double Length(Element element, BuiltInParameter id)
        {
            Parameter p = element.get_Parameter(id);
            return p != null ? p.AsDouble() * MetresPerFoot : 0.0;
        }
    }
}
