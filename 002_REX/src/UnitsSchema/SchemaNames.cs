/*
 * Holds the lowercase text names used by the units schema code as compile-time string constants,
 * so other code in the assembly refers to each name through one identifier instead of repeating
 * the literal. The struct has no instance members and is only used through its type name.
 */
using System;
namespace UnitsSchema
{
	internal struct SchemaNames
	{
		/// <summary>
		/// Several names come in collection and item pairs, such as systems and system, units and
		/// unit, and categories and category.
		/// </summary>
		public const string Systems = "systems";

		public const string System = "system";

		public const string UnitGroups = "unitgroups";

		public const string UnitGroup = "unitgroup";

		public const string Conversion = "conversion";

		public const string Unit = "unit";

		public const string Units = "units";

		public const string Categories = "categories";

		public const string CategoryGroup = "categorygroup";

		public const string Category = "category";

		public const string Definition = "definition";

		public const string UnitSet = "unitset";

		public const string Operator = "operator";

		public const string Display = "display";

		public const string Types = "types";

		public const string Engineering = "engeenering";

		public const string Format = "format";

		public const string Settings = "settings";

		public const string Context = "context";

		public const string HexFormat = "%x";

		public const string Name = "name";

		/// <summary>
		/// Has the same value as System, so compared text cannot show which of the two constants it
		/// came from; the same holds for UnitRef and Unit, DefinitionRef and Definition, and
		/// DisplayOptions and Display.
		/// </summary>
		public const string SystemKey = "system";

		public const string ToSystem = "tosystem";

		public const string Coefficient = "coefficient";

		public const string Formula = "formula";

		public const string RevFormula = "revformula";

		public const string DisplayOptions = "display";

		public const string Type = "type";

		public const string Precision = "precision";

		public const string Exponential = "exponential";

		public const string Id = "id";

		public const string IdValue = "idvalue";

		public const string Group = "group";

		public const string UnitRef = "unit";

		public const string Power = "power";

		public const string ToPower = "topower";

		public const string DefinitionRef = "definition";

		public const string Interface = "interface";

		public const string Decimal = "decimal";

		/// <summary>
		/// These two values separate words with underscores, while other multiword values such as
		/// revformula and topower run the words together.
		/// </summary>
		public const string ImperialFractionalInches = "imperial_fractional_inches";

		public const string ImperialFractionalFeetInches = "imperial_fractional_feet_inches";

		public const string Text = "text";
	}
}
