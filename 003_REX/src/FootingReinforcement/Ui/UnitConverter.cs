using Autodesk.REX.Common;

namespace FootingReinforcement
{
    /// <summary>
    /// Lengths read from the CAD host (feet) in the extension's base unit (metres).
    /// </summary>
    internal static class UnitConverter
    {
        public const double MetresPerFoot = 0.3048;

        public static double ToBaseLength(REXContext context, double hostLength)
        {
            return hostLength * MetresPerFoot;
        }

        public static double ToHostLength(double baseLength)
        {
            return baseLength / MetresPerFoot;
        }
    }
}
