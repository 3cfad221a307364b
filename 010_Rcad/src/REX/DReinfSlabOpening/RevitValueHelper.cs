using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using App.Coverage;
using App.Geometry;
using Element = Autodesk.Revit.Element;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// Reads and writes values of CAD host elements for the part: unit conversions between the
    /// host's units and the part's (base) units, cover types, and materials with their data.
    /// </summary>
    internal static class RevitValueHelper
    {
        private const string UnitWeightName = "Unit weight";
        private const string CompressiveStrengthName = "Compressive strength";
        private const string ShearStrengthName = "Shear strength";
        private const string ModulusName = "Young modulus";

        private static IREXUnits Units(REXContext context)
        {
            return context.Engine.Preferences.Units();
        }

        /// <summary>A length from host units to base units.</summary>
        public static double ToDisplayLength(REXContext context, double value)
        {
            return Units(context).Base(value, "UC_SectionDim", 1.0, REXInterfaceType.Internal);
        }

        /// <summary>A length from base units to host units.</summary>
        public static double ToInternalLength(REXContext context, double value)
        {
            return Units(context).Interface(value, "UC_SectionDim", 1.0, REXInterfaceType.Internal);
        }

        public static double ConvertToDisplay(REXContext context, double value)
        {
            return Units(context).Base(value, "UC_Stress", 1.0, REXInterfaceType.Internal);
        }

        public static double ConvertToInternal(REXContext context, double value)
        {
            return Units(context).Interface(value, "UC_Stress", 1.0, REXInterfaceType.Internal);
        }

        public static double ConvertWeightToDisplay(REXContext context, double value)
        {
            return Units(context).Base(value, "UC_ForceDistVol", 1.0, REXInterfaceType.Internal);
        }

        public static double ConvertWeightToInternal(REXContext context, double value)
        {
            return Units(context).Interface(value, "UC_ForceDistVol", 1.0, REXInterfaceType.Internal);
        }

        /// <summary>Thermal expansion is per degree; the host keeps it in the same unit.</summary>
        public static double ConvertExpansionToDisplay(REXContext context, double value)
        {
            return value;
        }

        public static double ConvertExpansionToInternal(REXContext context, double value)
        {
            return value;
        }

        /// <summary>The steel of a bar type's material: its name, empty without a material.</summary>
        public static BarSteel ToBarSteel(Material material)
        {
            return new BarSteel(material == null ? "" : material.Name);
        }

        /// <summary>
        /// A new cover type copied from source under the coverage's name with its distance (host
        /// units); null without a source.
        /// </summary>
        public static RebarCoverType CreateCoverType(RebarCoverType source, Coverage2 coverage)
        {
            if (source == null || (object)coverage == null)
            {
                return null;
            }
            RebarCoverType created = source.Duplicate(coverage.GetName()) as RebarCoverType;
            if (created != null)
            {
                created.CoverDistance = coverage.Distance;
            }
            return created;
        }

        /// <summary>
        /// Sets the element's covers: the other faces, top, bottom, exterior and interior, in that
        /// order; a null type leaves that face as it is. False when nothing could be set.
        /// </summary>
        public static bool SetCoverTypes(Element element, RebarCoverType other, RebarCoverType top, RebarCoverType bottom, RebarCoverType exterior, RebarCoverType interior)
        {
            if (element == null)
            {
                return false;
            }
            bool result = false;
            if (other != null)
            {
                result |= GeometryMath.SetParameterValue(element, BuiltInParameter.CLEAR_COVER_OTHER, other.Id);
                result |= GeometryMath.SetParameterValue(element, BuiltInParameter.CLEAR_COVER, other.Id);
            }
            if (top != null)
            {
                result |= GeometryMath.SetParameterValue(element, BuiltInParameter.CLEAR_COVER_TOP, top.Id);
            }
            if (bottom != null)
            {
                result |= GeometryMath.SetParameterValue(element, BuiltInParameter.CLEAR_COVER_BOTTOM, bottom.Id);
            }
            if (exterior != null)
            {
                result |= GeometryMath.SetParameterValue(element, BuiltInParameter.CLEAR_COVER_EXTERIOR, exterior.Id);
            }
            if (interior != null)
            {
                result |= GeometryMath.SetParameterValue(element, BuiltInParameter.CLEAR_COVER_INTERIOR, interior.Id);
            }
            return result;
        }

        /// <summary>The element's material parameter (the first one holding a material), or null.</summary>
        private static Parameter MaterialParameter(Element element)
        {
            if (element == null)
            {
                return null;
            }
            foreach (Parameter parameter in element.Parameters)
            {
                if (parameter != null && parameter.Definition != null && parameter.Definition.ParameterType == ParameterType.Material)
                {
                    return parameter;
                }
            }
            return null;
        }

        /// <summary>The element's material: its material parameter's, else its category's; null without one.</summary>
        public static Material GetMaterial(Document document, Element element)
        {
            Parameter parameter = MaterialParameter(element);
            if (parameter != null)
            {
                ElementId id = parameter.AsElementId();
                Material material = document.get_Element(ref id) as Material;
                if (material != null)
                {
                    return material;
                }
            }
            return element != null && element.Category != null ? element.Category.Material : null;
        }

        public static bool SetMaterial(Element element, Material material)
        {
            Parameter parameter = MaterialParameter(element);
            if (parameter == null || material == null)
            {
                return false;
            }
            ElementId id = material.Id;
            return parameter.Set(ref id);
        }

        /// <summary>The data of the element's material, or null when it has none.</summary>
        public static ConcreteParams GetConcreteParams(Document document, Element element)
        {
            Material material = GetMaterial(document, element);
            return material == null ? null : ReadConcreteParams(material);
        }

        /// <summary>The material's name and data (host units); values the material lacks read 0.</summary>
        public static ConcreteParams ReadConcreteParams(Material material)
        {
            if (material == null)
            {
                return null;
            }
            ConcreteParams data = new ConcreteParams();
            data.SetName(material.Name);
            data.CompressiveStrength = GeometryMath.GetParameterValue(material, CompressiveStrengthName);
            data.ShearStrength = GeometryMath.GetParameterValue(material, ShearStrengthName);
            data.Modulus = GeometryMath.GetParameterValue(material, ModulusName);
            data.SetUnitWeight(GeometryMath.GetParameterValue(material, UnitWeightName));
            MaterialConcrete concrete = material as MaterialConcrete;
            if (concrete != null)
            {
                data.SetThermalExpansion(concrete.ThermalExpansionCoefficientX);
            }
            MaterialSteel steel = material as MaterialSteel;
            if (steel != null)
            {
                data.SetThermalExpansion(steel.ThermalExpansionCoefficientX);
            }
            return data;
        }

        /// <summary>A new concrete material with the data's name and values (host units).</summary>
        public static MaterialConcrete CreateMaterial(Document document, ConcreteParams data)
        {
            MaterialConcrete material = document.Settings.Materials.AddConcrete(data.GetName());
            material.ThermalExpansionCoefficientX = data.GetThermalExpansion();
            GeometryMath.SetParameterValue(material, CompressiveStrengthName, data.CompressiveStrength);
            GeometryMath.SetParameterValue(material, ShearStrengthName, data.ShearStrength);
            GeometryMath.SetParameterValue(material, ModulusName, data.Modulus);
            GeometryMath.SetParameterValue(material, UnitWeightName, data.GetUnitWeight());
            return material;
        }
    }
}
