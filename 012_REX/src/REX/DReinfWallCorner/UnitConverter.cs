using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using Measurements;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Between the CAD host's values (feet, its types) and the extension's (metres, the bar and
    /// hook kinds the pages offer).
    /// </summary>
    internal static class UnitConverter
    {
        public const double MetresPerFoot = 0.3048;

        /// <summary>A length of the CAD host (feet) in metres.</summary>
        public static double FromRevit(REXContext context, double value)
        {
            return value * MetresPerFoot;
        }

        /// <summary>A length in metres in the CAD host's feet.</summary>
        public static double ToRevit(double value)
        {
            return value / MetresPerFoot;
        }

        /// <summary>
        /// The bar kind a bar type of the document describes: its name, diameter and bend diameter
        /// and the name of its material. An empty entry for no bar type.
        /// </summary>
        public static BarEntry ResolveBar(Document document, RebarBarType barType)
        {
            if (barType == null)
                return new BarEntry();
            Robotics.Materials.HookNameInfo material = new Robotics.Materials.HookNameInfo();
            Parameter materialId = barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
            if (materialId != null && document != null)
            {
                ElementId id = materialId.AsElementId();
                Element element = document.get_Element(ref id);
                if (element != null)
                    material.SetName(element.Name);
            }
            Parameter bend = barType.get_Parameter(BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER);
            double bendDiameter = bend != null ? bend.AsDouble() * MetresPerFoot : 0.0;
            return new BarEntry(barType.Name, barType.BarDiameter * MetresPerFoot, new BarGeometry(bendDiameter, bendDiameter, bendDiameter, material));
        }

        /// <summary>The hook kind a hook type of the document describes; an empty option for no hook type.</summary>
        public static CoverOption ResolveHook(RebarHookType hookType)
        {
            if (hookType == null)
                return new CoverOption();
            Parameter extension = hookType.get_Parameter(BuiltInParameter.REBAR_HOOK_ORIENTATION);
            return new CoverOption(hookType.Name, hookType.HookAngle, extension != null ? extension.AsDouble() : 0.0);
        }
    }
}
