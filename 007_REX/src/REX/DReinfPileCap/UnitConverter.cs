namespace REX.DReinfPileCap
{
    /// <summary>
    /// Converts lengths read from the CAD host (feet) to the extension's base unit (metres).
    /// </summary>
    internal static class UnitConverter
    {
        private const double FeetToMetres = 0.3048;

        public static double ToBaseLength(Autodesk.REX.Common.REXContext context, double hostLength)
        {
            return hostLength * FeetToMetres;
        }
    }
}
