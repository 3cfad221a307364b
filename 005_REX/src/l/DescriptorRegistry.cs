using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using aVoEGv0mVfLoJSsksq1;
using ah;
using fXBqIT07KBOimlD6rCo;

namespace l
{
    /// <summary>
    /// Describes the document's types the way the data keeps them (base units, radians); a
    /// missing type gives a descriptor with an empty name.
    /// </summary>
    internal static class DescriptorRegistry
    {
        private const double FeetToMetres = 0.3048;

        /// <summary>The bar type with its steel and bend diameter.</summary>
        public static RebarDescriptor FindBar(Document document, RebarBarType barType)
        {
            if (barType == null)
                return new RebarDescriptor("", 0.0, null);
            double bend = Value(barType, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER) * FeetToMetres;
            aLn5bj02syuq8A2Qb3J.SteelMaterialHandle steel = null;
            Parameter material = barType.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
            if (material != null)
            {
                ElementId id = material.AsElementId();
                Element element = document.get_Element(ref id);
                if (element != null)
                {
                    steel = new aLn5bj02syuq8A2Qb3J.SteelMaterialHandle();
                    steel.SetName(element.Name);
                }
            }
            return new RebarDescriptor(barType.Name, Value(barType, BuiltInParameter.REBAR_BAR_DIAMETER) * FeetToMetres, new ItemOption(bend, bend, bend, steel));
        }

        /// <summary>The hook type with its angle and extension.</summary>
        public static HookDescriptor FindHook(RebarHookType hookType)
        {
            if (hookType == null)
                return new HookDescriptor("", 0.0, 0.0);
            return new HookDescriptor(hookType.Name, Value(hookType, BuiltInParameter.REBAR_HOOK_FACTOR), Value(hookType, BuiltInParameter.REBAR_HOOK_ORIENTATION));
        }

        /// <summary>A length of the CAD host (feet) in base units.</summary>
        public static double w65YLZdaM(REXContext context, double hostLength)
        {
            return context.Engine.Units.Base(hostLength, "UC_Length", REXInterfaceType.Revit);
        }

        private static double Value(Element element, BuiltInParameter id)
        {
            Parameter parameter = element.get_Parameter(id);
            return parameter != null ? parameter.AsDouble() : 0.0;
        }
    }
}
