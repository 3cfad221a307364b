using System.Globalization;
using System.Resources;

namespace REX.DReinfParapet.Resources.Strings
{
    /// <summary>
    /// The texts of the parapet extension, read from its string resources.
    /// </summary>
    internal static class Texts
    {
        private static ResourceManager manager;

        public static ResourceManager yp
        {
            get
            {
                if (manager == null)
                    manager = new ResourceManager("REX.DReinfParapet.Resources.Strings.Texts", typeof(Texts).Assembly);
                return manager;
            }
        }

        private static string Get(string key)
        {
            return yp.GetString(key, CultureInfo.CurrentUICulture) ?? "";
        }

        public static string EbHcoIWep() { return Get("LayoutGeometry"); }

        public static string PrM6AnS6P() { return Get("LayoutReinforcement"); }

        public static string U7xOsDfxX() { return Get("LayoutExistingBars"); }

        public static string ut() { return Get("ModuleDescription"); }

        public static string YuxqYp1Ij9() { return Get("VersionInfo"); }

        public static string egjuhkQkQ() { return Get("RunQuestion"); }

        public static string l1rgLfSYQ() { return Get("RunQuestionCaption"); }

        public static string ur() { return Get("ErrorElement"); }

        public static string YXE42xLWi() { return Get("WarningElement"); }

        public static string MYIi4NfQ9() { return Get("ErrorRebarTypes"); }

        public static string HWHM9oK4f() { return Get("DefaultSteelName"); }

        public static string LVSRB7XAy() { return Get("ErrorShape"); }

        public static string PVcJAYVR2() { return Get("QuestionOtherBars"); }

        public static string Sb9pxF8uV() { return Get("HookName"); }

        public static string UkD2EH5lH() { return Get("ErrorLoadedData"); }

        public static string WrGqegYdrd() { return Get("ProgressHeader"); }

        public static string bLqYm9QmE() { return Get("NoHook"); }

        public static string koQLW3SbO() { return Get("WarningParameters"); }

        public static string mFMbwxX2u() { return Get("ErrorSelect"); }

        public static string uq() { return Get("ErrorSelectType"); }

        public static string us() { return Get("ProgressBars"); }

        public static string yvt5njDsp() { return Get("ProgressDelete"); }

        public static string DefaultMaterialName() { return Get("DefaultMaterialName"); }

        public static string DefaultName() { return Get("DefaultName"); }
    }
}
