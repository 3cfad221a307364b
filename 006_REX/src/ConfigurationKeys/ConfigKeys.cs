/*
 * String constants used as keys for settings, languages, regional and country data, control,
 * context, version, names, lists and option lists, so each key is spelled in one place.
 */
namespace ConfigurationKeys
{
    internal struct ConfigKeys
    {
        public const string SettingsKey = "settings";
        public const string LanguagesKey = "languages";
        public const string RegionalsKey = "regionals";
        public const string ControlKey = "control";
        public const string ContextKey = "context";

        public const string VersionKey = "version";

        public const string RegionalKey = "regional";

        public const string CountryKey = "country";
        /// <summary>
        /// LANGUAGE and NAME are upper-case member names with lower-case values, while LCID below
        /// is the only value in upper case; a case-sensitive lookup matches only the exact value.
        /// </summary>
        public const string LANGUAGE = "language";
        public const string CountryCodeKey = "countrycode";

        public const string ListKey = "list";

        public const string NAME = "name";
        public const string LcidKey = "LCID";
        public const string SupportedKey = "supported";

        public const string OptionListKey = "optionlist";
    }
}
