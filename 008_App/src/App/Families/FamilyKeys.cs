/*
 * Lowercase string keys kept as constants on a struct, so code that reads or writes these named
 * entries uses one spelling for each key.
 */
namespace App.Families
{
  struct FamilyKeys
  {
    public const string FamiliesKey = "families";
    public const string FamillyKey = "familly";
    public const string RebarKey = "rebar";
    public const string LanguageKey = "language";
    public const string UnitSystemKey = "unitsystem";
    public const string NameKey = "name";
    public const string MetricKey = "metric";
    public const string ImperialKey = "imperial";
    public const string DescriptionKey = "description";
  }
}
