/*
 * Constant lowercase keys for family configuration: the families list, rebar, language, unit
 * system with metric or imperial values, names and descriptions.
 */
namespace FamilyConfig
{
    internal struct FamilyKeys
    {
        public const string Families = "families";
        public const string FamilyTypo = "familly";
        public const string Rebar = "rebar";
        public const string Language = "language";
        public const string UnitSystem = "unitsystem";
        public const string NameKey = "name";
        public const string Metric = "metric";
        public const string Imperial = "imperial";
        public const string Description = "description";
    }
}
