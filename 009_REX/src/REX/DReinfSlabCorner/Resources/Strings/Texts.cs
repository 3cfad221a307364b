using System.Globalization;
using System.Resources;

namespace REX.DReinfSlabCorner.Resources.Strings
{
    /// <summary>
    /// The texts of the slab corner extension, read from its string resources.
    /// </summary>
    internal static class Texts
    {
        private static ResourceManager manager;

        public static ResourceManager sx
        {
            get
            {
                if (manager == null)
                    manager = new ResourceManager("REX.DReinfSlabCorner.Resources.Strings.Texts", typeof(Texts).Assembly);
                return manager;
            }
        }

        private static string Get(string key)
        {
            return sx.GetString(key, CultureInfo.CurrentUICulture) ?? "";
        }

        public static string hX9k9AshWM() { return Get("LayoutGeometry"); }

        public static string NPJkgBPXQ5() { return Get("LayoutTop"); }

        public static string mBSkmj73qd() { return Get("LayoutBottom"); }

        public static string ttMkQ0FjmB() { return Get("LayoutArbitrary"); }

        public static string AsTkEhuZKv() { return Get("RunQuestionCaption"); }

        public static string my1k3V1Mc7() { return Get("RunQuestion"); }

        public static string VPkk0JcYJB() { return Get("ModuleDescription"); }

        public static string p6ykZt4OnY() { return Get("VersionInfo"); }

        public static string kZdvVa2dG() { return Get("ErrorFileCorners"); }

        public static string topreinforcement() { return Get("TopReinforcement"); }

        public static string bottomreinforcement() { return Get("BottomReinforcement"); }

        public static string topreinforcementtitle() { return Get("TopReinforcementTitle"); }

        public static string bottomreinforcementtitle() { return Get("BottomReinforcementTitle"); }

        public static string ErrorSelect() { return Get("ErrorSelect"); }

        public static string ErrorCorners() { return Get("ErrorCorners"); }

        public static string ErrorBarTypes() { return Get("ErrorBarTypes"); }

        public static string ErrorBarType() { return Get("ErrorBarType"); }

        public static string DefaultSteelName() { return Get("DefaultSteelName"); }

        public static string GeomSlab() { return Get("GeomSlab"); }

        public static string GeomThickness() { return Get("GeomThickness"); }

        public static string GeomCorner() { return Get("GeomCorner"); }

        public static string GeomAngle() { return Get("GeomAngle"); }

        public static string GeomMaxLength() { return Get("GeomMaxLength"); }
    }
}
