/*
 * Collects the string names used in a unit schema. They cover systems, unit groups, units,
 * categories, conversions with coefficient and forward and reverse formulas, and display, format
 * and precision settings. Being const, each value is copied into every use at compile time.
 * Several pairs share the same text, so a lookup by either constant of a pair matches the same
 * name.
 */
namespace UnitSchema
{
	internal struct UnitSchemaKeys
	{
		public const string SystemsKey = "systems";

		/// <summary>
		/// Holds the same text as SystemRefKey.
		/// </summary>
		public const string SystemKey = "system";

		public const string UnitGroupsKey = "unitgroups";

		public const string UnitGroupKey = "unitgroup";

		/// <summary>
		/// Pairs with ToSystemKey, CoefficientKey, FormulaKey and ReverseFormulaKey below. Those
		/// four constants are the other names a conversion entry can carry.
		/// </summary>
		public const string ConversionKey = "conversion";

		/// <summary>
		/// Holds the same text as UnitRefKey.
		/// </summary>
		public const string UnitKey = "unit";

		public const string UnitsKey = "units";

		public const string CategoriesKey = "categories";

		public const string CategoryGroupKey = "categorygroup";

		public const string CategoryKey = "category";

		/// <summary>
		/// Holds the same text as DefinitionRefKey.
		/// </summary>
		public const string DefinitionKey = "definition";

		public const string UnitSetKey = "unitset";

		public const string OperatorKey = "operator";

		/// <summary>
		/// Holds the same text as DisplayLabelKey.
		/// </summary>
		public const string DisplayKey = "display";

		public const string TypesKey = "types";

		public const string EngineeringKey = "engeenering";

		public const string FormatKey = "format";

		public const string SettingsKey = "settings";

		public const string ContextKey = "context";

		public const string FormatSpecifierHex = "%x";

		public const string NameKey = "name";

		public const string SystemRefKey = "system";

		public const string ToSystemKey = "tosystem";

		public const string CoefficientKey = "coefficient";

		public const string FormulaKey = "formula";

		public const string ReverseFormulaKey = "revformula";

		public const string DisplayLabelKey = "display";

		public const string TypeKey = "type";

		public const string PrecisionKey = "precision";

		public const string ExponentialKey = "exponential";

		public const string IdKey = "id";

		public const string IdValueKey = "idvalue";

		public const string GroupKey = "group";

		public const string UnitRefKey = "unit";

		public const string PowerKey = "power";

		public const string ToPowerKey = "topower";

		public const string DefinitionRefKey = "definition";

		public const string InterfaceKey = "interface";

		/// <summary>
		/// DecimalKey, the two imperial fractional keys and TextKey are the remaining named values
		/// alongside TypeKey, PrecisionKey and ExponentialKey.
		/// </summary>
		public const string DecimalKey = "decimal";

		public const string ImperialFractionalInchesKey = "imperial_fractional_inches";

		public const string ImperialFractionalFeetInchesKey = "imperial_fractional_feet_inches";

		public const string TextKey = "text";
	}
}
