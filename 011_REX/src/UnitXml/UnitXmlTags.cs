/*
 * Lowercase element and attribute names for the unit XML, grouped by the part of the markup they
 * belong to: systems, unit groups with conversions, units, categories, category groups and unit
 * sets. Several constants in different groups carry the same text, so a markup rename must update
 * every constant that shares the old text.
 */
namespace UnitXml
{
    internal struct UnitXmlTags
    {
        #region systems 
        public const string Systems = "systems";
        public const string SystemNode = "system";

        #endregion

        #region units 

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
        /// <summary>
        /// This is not a tag name but a printf-style hexadecimal format specifier.
        /// </summary>
        public const string HexFormat = "%x";

        #endregion

        #region unit group 

        public const string Name = "name";
        /// <summary>
        /// It shares the text "system" with SystemNode, so changing that name in the markup means
        /// changing both constants.
        /// </summary>
        public const string SystemRef = "system";
        public const string ToSystem = "tosystem";
        public const string Coefficient = "coefficient";
        public const string Formula = "formula";
        public const string RevFormula = "revformula";
        public const string DisplayInfo = "display";
        #endregion

        #region unit
        public const string Type = "type";
        public const string Precision = "precision";
        public const string Exponential = "exponential";

        #endregion

        #region category 
        public const string Id = "id";
        public const string IdValue = "idvalue";
        public const string Group = "group";
        /// <summary>
        /// This has the same text as Unit. Likewise DefinitionRef matches Definition and
        /// DisplayInfo matches Display.
        /// </summary>
        public const string UnitRef = "unit";

        #endregion

        #region imperial categories

        public const string Power = "power";
        public const string ToPower = "topower";

        #endregion

        #region category group

        public const string DefinitionRef = "definition";
        #endregion

        #region unit set 
        public const string Interface = "interface";
        public const string Decimal = "decimal";
        public const string ImperialFractionalInches = "imperial_fractional_inches";
        public const string ImperialFractionalFeetInches = "imperial_fractional_feet_inches";
        public const string Text = "text";
        #endregion
    }
}
