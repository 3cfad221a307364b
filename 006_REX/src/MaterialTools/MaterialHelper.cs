using Autodesk.REX.Common;
using Autodesk.Revit;

namespace MaterialTools
{
    /// <summary>
    /// Builds material records from host materials and converts host lengths to base units.
    /// </summary>
    internal static class MaterialHelper
    {
        /// <summary>
        /// Material record named after the host material; the name is empty when there is none.
        /// </summary>
        public static MaterialBase FromId(Element material)
        {
            MaterialBase result = new MaterialBase();
            if (material != null)
            {
                result.SetName(material.Name);
            }
            return result;
        }

        /// <summary>
        /// A length in the host's internal unit converted to the base length unit.
        /// </summary>
        public static double ToBaseLength(REXContext context, double value)
        {
            return context.Engine.Units.Base(value, "UC_SectionDim", 1d, context.Product.Type);
        }
    }
}
