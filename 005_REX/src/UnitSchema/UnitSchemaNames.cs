/*
 * Gathers, as string constants, the XML element names, attribute names and a few literal values of
 * a unit schema, so code working with that document can share one spelling of each.
 */
namespace UnitSchema
{
	internal struct UnitSchemaNames
	{
		/// <summary>
		/// From here to ContextElement the constants name elements, which XmlHelper.NodeNameEquals
		/// matches without regard to case.
		/// </summary>
		public const string SystemsElement = "systems";
		public const string SystemElement = "system";
		public const string UnitGroupsElement = "unitgroups";
		public const string UnitGroupElement = "unitgroup";
		public const string ConversionElement = "conversion";
		public const string UnitElement = "unit";
		public const string UnitsElement = "units";
		public const string CategoriesElement = "categories";
		public const string CategoryGroupElement = "categorygroup";
		public const string CategoryElement = "category";
		public const string DefinitionElement = "definition";
		public const string UnitSetElement = "unitset";
		public const string OperatorElement = "operator";
		public const string DisplayElement = "display";
		public const string TypesElement = "types";
		public const string EngineeringElement = "engeenering";
		public const string FormatElement = "format";
		public const string SettingsElement = "settings";
		public const string ContextElement = "context";
		/// <summary>
		/// A two-character text token, not an element or attribute name.
		/// </summary>
		public const string PercentXToken = "%x";
		/// <summary>
		/// Attribute names, looked up through XmlHelper.GetAttribute, which tries the name as given
		/// and then its lowercase form; both tries are the same for these lowercase constants.
		/// </summary>
		public const string NameAttribute = "name";
		public const string SystemAttribute = "system";
		public const string ToSystemAttribute = "tosystem";
		public const string CoefficientAttribute = "coefficient";
		public const string FormulaAttribute = "formula";
		public const string RevFormulaAttribute = "revformula";
		public const string DisplayAttribute = "display";
		public const string TypeAttribute = "type";
		public const string PrecisionAttribute = "precision";
		public const string ExponentialAttribute = "exponential";
		public const string IdAttribute = "id";
		public const string IdValueAttribute = "idvalue";
		public const string GroupAttribute = "group";
		public const string UnitAttribute = "unit";
		public const string PowerAttribute = "power";
		public const string ToPowerAttribute = "topower";
		public const string DefinitionAttribute = "definition";
		public const string InterfaceAttribute = "interface";
		public const string DecimalAttribute = "decimal";
		/// <summary>
		/// Attribute values rather than names.
		/// </summary>
		public const string ImperialFractionalInchesValue = "imperial_fractional_inches";
		public const string ImperialFractionalFeetInchesValue = "imperial_fractional_feet_inches";
		/// <summary>
		/// Another attribute name, listed after the value constants.
		/// </summary>
		public const string TextAttribute = "text";
	}
}
