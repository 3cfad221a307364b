using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using am;
using Geometry;
using Measures;
using RebarShapes;
using SpreadFootingRebar;
using REX.DReinfFootingSpread.Resources.Strings;

namespace FootingReinforcement
{
    /// <summary>
    /// Fills the data's bar catalogue from the host document (bar types with their material and
    /// bend diameters, hook types, cover types) and finds the catalogue item of a host type.
    /// </summary>
    internal class HostBarCatalog
    {
        private SpreadFootingData data;

        public HostBarCatalog(SpreadFootingData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Replaces the catalogue's bars, hooks and covers by the document's; the first hook is
        /// "no hook". The stored spacing indices (the ids of the bars made before) stay.
        /// </summary>
        public void Fill(Document document)
        {
            SpreadFootingData.RebarCatalog catalog = data.BarCatalog;
            catalog.ClearBarEntries();
            catalog.ClearHookEntries();
            catalog.ClearCoverEntries();
            foreach (RebarBarType type in document.RebarBarTypes)
            {
                BarBendShape shape = new BarBendShape(Length(type, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER), Length(type, BuiltInParameter.REBAR_BAR_STIRRUP_DIAMETER), Length(type, BuiltInParameter.REBAR_BAR_TIE_DIAMETER), ReadMaterial(document, type));
                catalog.AddBarEntry(new BarSize(type.Name, type.BarDiameter * FootingModel.FeetToMeters, shape));
            }
            catalog.AddHookEntry(new PolarVector(Texts.GetComboNull(), 0.0, 0.0));
            foreach (RebarHookType type in document.RebarHookTypes)
            {
                Parameter factor = type.get_Parameter(BuiltInParameter.REBAR_HOOK_FACTOR);
                catalog.AddHookEntry(new PolarVector(type.Name, type.HookAngle, factor == null ? 0.0 : factor.AsDouble()));
            }
            foreach (RebarCoverType type in document.RebarCoverTypes)
            {
                catalog.AddCoverEntry(new NamedDistance(type.Name, type.CoverDistance * FootingModel.FeetToMeters));
            }
        }

        private static double Length(Element element, BuiltInParameter id)
        {
            Parameter parameter = element.get_Parameter(id);
            return parameter == null ? 0.0 : parameter.AsDouble() * FootingModel.FeetToMeters;
        }

        /// <summary>
        /// The bar type's steel with its properties, or an unnamed-material entry when it has none.
        /// </summary>
        private static MaterialDataBase ReadMaterial(Document document, RebarBarType type)
        {
            Parameter parameter = type.get_Parameter(BuiltInParameter.REBAR_BAR_MATERIAL);
            Element element = null;
            if (parameter != null)
            {
                ElementId id = parameter.AsElementId();
                element = document.get_Element(ref id);
            }
            Autodesk.Revit.Elements.MaterialSteel steel = element as Autodesk.Revit.Elements.MaterialSteel;
            if (steel == null)
            {
                return new MaterialDataBase(element == null ? Texts.GetEmptyMaterial() : element.Name);
            }
            SteelMaterialData material = new SteelMaterialData();
            material.SetName(steel.Name);
            material.ReductionFactor = steel.ReductionFactor;
            material.SetPoissonRatio(steel.PoissonModulusX);
            material.SetThermalExpansionCoeff(steel.ThermalExpansionCoefficientX);
            return material;
        }

        /// <summary>
        /// The catalogue bar of the host bar type, or an empty bar when there is none.
        /// </summary>
        public BarSize FindBar(Document document, RebarBarType type)
        {
            if (type != null)
            {
                foreach (BarSize bar in data.BarCatalog.BarEntries())
                {
                    if (bar.GetName() == type.Name)
                    {
                        return bar;
                    }
                }
            }
            return new BarSize();
        }

        /// <summary>
        /// The catalogue hook of the host hook type, or an empty hook when there is none.
        /// </summary>
        public PolarVector FindHook(RebarHookType type)
        {
            if (type != null)
            {
                foreach (PolarVector hook in data.BarCatalog.HookEntries())
                {
                    if (hook.GetName() == type.Name)
                    {
                        return hook;
                    }
                }
            }
            return new PolarVector();
        }
    }
}
