/*
 * Holds the fixed key strings for settings, language, regional and country entries. Because they
 * are const, each value is copied into the code that uses it at compile time, so changing one
 * means rebuilding those callers.
 */
using System.Windows.Forms;

namespace LocalizationSettings
{
    // Constant values for Control language file
    internal struct LocalizationKeys
    {
        public const string Settings = "settings";
        public const string Languages = "languages";
        public const string Regionals = "regionals";
        public const string Control = "control";
        public const string Context = "context";
        public const string Version = "version";
        public const string Regional = "regional";
        public const string Country = "country";
        public const string Language = "language";
        public const string CountryCode = "countrycode";
        public const string List = "list";
        public const string Name = "name";
        /// <summary>
        /// Unlike the other keys, this one is uppercase, so a case-sensitive lookup must match it
        /// exactly.
        /// </summary>
        public const string Lcid = "LCID";
        public const string Supported = "supported";
        public const string OptionList = "optionlist";
    }
}
