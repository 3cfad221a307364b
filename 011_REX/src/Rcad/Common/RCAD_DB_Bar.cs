/*
 * Plain record of one bar's steel, diameter and label, mass, hook lengths per bend angle and
 * bend-former diameters; it holds no logic.
 */
namespace Rcad.Common
{
    public struct RCAD_DB_Bar
    {
        public string Steel;
        public double Diameter;
        public string DiameterLabel;
        public double Mass;
        public double BarHookLen90;
        public double BarHookLen135;
        public double BarHookLen180;
        public double StirrupBendFormerDiam;
        public double HookBendFormerDiam;
        public double BarBendFormerDiam;
    }
}
