/*
 * Collects lowercase string keys for unit systems, unit groups, conversions, categories, display
 * and format settings. The struct holds only constants, so it is never instantiated. Several keys
 * share one value: SystemName and SystemAttribute are both "system", Display and DisplayOption are
 * both "display", Unit and UnitKey are both "unit", and Definition and DefinitionKey are both
 * "definition".
 */
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Event;
using Autodesk.Revit.Result;
using Autodesk.Revit;

using REX.Common;
using REX.Common.Revit;
using REX.Common.Revit.Geometry;

namespace App.UnitNames
{
     struct UnitStrings
     {
          public const string Systems = "systems";
          public const string SystemName = "system";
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
          /// <summary>
          /// The value is matched exactly as written, so the member name and the string differ in
          /// spelling.
          /// </summary>
          public const string Engineering = "engeenering";
          public const string Format = "format";
          public const string Settings = "settings";
          public const string Context = "context";
          /// <summary>
          /// A printf-style hexadecimal format specifier rather than a key name.
          /// </summary>
          public const string HexFormat = "%x";
          public const string Name = "name";
          public const string SystemAttribute = "system";
          public const string ToSystem = "tosystem";
          public const string Coefficient = "coefficient";
          public const string Formula = "formula";
          public const string RevitFormula = "revformula";
          public const string DisplayOption = "display";
          public const string TypeKey = "type";
          public const string Precision = "precision";
          public const string Exponential = "exponential";
          public const string Id = "id";
          public const string IdValue = "idvalue";
          public const string Group = "group";
          public const string UnitKey = "unit";
          public const string Power = "power";
          public const string ToPower = "topower";
          public const string DefinitionKey = "definition";
          public const string InterfaceKey = "interface";
          public const string DecimalKey = "decimal";
          /// <summary>
          /// These two values name the fractional inch and the fractional feet-and-inch formats.
          /// They are compared as whole strings, including the underscores.
          /// </summary>
          public const string ImperialFractionalInches = "imperial_fractional_inches";
          public const string ImperialFractionalFeetInches = "imperial_fractional_feet_inches";
          public const string Text = "text";
     }
}
