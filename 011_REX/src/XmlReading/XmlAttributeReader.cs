/*
 * Static helpers that read typed values from XML element attributes, with each getter looking the
 * attribute up by name in node.Attributes and returning a fixed default (empty string, 0, 0.0,
 * false or null) when it is absent or cannot be parsed. GetAttributeValue returns either a boxed
 * int or a string, and ValuesEqual compares two such boxed values by their runtime type. No state
 * is shared between the methods, so they can be called in any order. The node passed in should be
 * an element, since XmlNode.Attributes is null for most other node kinds.
 */
using System;
using System.Linq;
using System.Xml;
using System.Globalization;

namespace XmlReading
{
    class XmlAttributeReader
    {
        public struct LiteralStrings
        {
            public const string LibraryName = "ROXML";
            public const string TrueText = "true";
            public const string FalseText = "false";
        }

        /// <summary>
        /// LanguagesElement and LanguageListElement both hold "languages", so either one matches
        /// the same element name.
        /// </summary>
        public struct SettingsElementNames
        {
            public const string SettingsElement = "settings";
            public const string LanguagesElement = "languages";
            public const string RegionalsElement = "regionals";
            public const string ControlElement = "control";
            public const string ContextElement = "context";
            public const string UserInterfaceElement = "userinterface";
            public const string VersionElement = "version";
            public const string RegionalElement = "regional";
            public const string CountryElement = "country";
            public const string LanguageElement = "language";
            public const string LanguageListElement = "languages";
            public const string ArchitectureElement = "architecture";
            public const string ParametersElement = "parameters";
            public const string CountryCodeElement = "countrycode";
            public const string ListElement = "list";
            public const string NameElement = "name";
            public const string SubNameElement = "subname";
            public const string LcidElement = "LCID";
            public const string SupportedElement = "supported";
            public const string OptionListElement = "optionlist";
            public const string X86Value = "x86";
            public const string X64Value = "x64";
            public const string EmptyValue = "";
        }

        /// <summary>
        /// Both sides are lowercased with the current culture before comparing, so "Settings"
        /// matches "settings"; a null name throws.
        /// </summary>
        public static bool NodeNameEquals(XmlNode node, string name)
        {
			return node.Name.ToLower().Equals(name.ToLower());
        }

        /// <summary>
        /// A present attribute with an empty value still counts as present.
        /// </summary>
        public static bool HasAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute;

            attribute = node.Attributes[name];
            if (attribute != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An absent attribute and an empty one both give EmptyValue, so callers cannot tell them
        /// apart by the result.
        /// </summary>
        public static string GetStringAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute;

            attribute = node.Attributes[name];
            if (attribute != null)
            {
                return attribute.Value;
            }

            return SettingsElementNames.EmptyValue;
        }

        /// <summary>
        /// Absent, non-numeric or out-of-range text all give 0; for example, "12abc" and
        /// "3000000000" both return 0, just like "0" itself.
        /// </summary>
        public static int GetIntAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute;

            attribute = node.Attributes[name];
            if (attribute != null)
            {
                int value;
                if (int.TryParse(attribute.Value, out value))
                {
                    return value;
                }
            }

            return 0;
        }

        /// <summary>
        /// A fixed en-US number format makes '.' the decimal point whatever the machine culture is,
        /// and NumberStyles.Any also accepts thousands separators, so "1,234.5" parses as 1234.5.
        /// </summary>
        public static double GetDoubleAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute;

            attribute = node.Attributes[name];
            if (attribute != null)
            {
                double value;
                if (double.TryParse(attribute.Value, NumberStyles.Any, (new CultureInfo("en-US", false)).NumberFormat, out value))
                {
                    return value;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Only the exact, case-sensitive text "true" gives true; "True", "1" or an absent
        /// attribute all give false.
        /// </summary>
        public static bool GetBoolAttribute(XmlNode node, string name)
        {
            XmlAttribute attribute;

            attribute = node.Attributes[name];
            if (attribute != null)
            {
                string value = attribute.Value;
                if (value.Equals(LiteralStrings.TrueText))
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Returns a boxed int for integer text other than zero, the raw string for other non-empty
        /// text, and null otherwise; for example, "5" gives 5, "abc" gives "abc", and "0" or ""
        /// give null.
        /// </summary>
        public static object GetAttributeValue(XmlNode node, string name)
        {
            XmlAttribute attribute;

            attribute = node.Attributes[name];
            if (attribute != null)
            {
                int value;
                if (int.TryParse(attribute.Value, out value))
                {
                    // Zero is treated like an absent value, so "0" falls through and the method
                    // returns null.
                    if (value != 0)
                    {
                        return value;
                    }
                }
                else
                {
                    if (!attribute.Value.Equals(SettingsElementNames.EmptyValue))
                    {
                        return attribute.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Both arguments must be non-null because GetType is called on each. Values of different
        /// runtime types, such as the int 5 and the string "5", are never equal. Types other than
        /// int, string, double and long always give false.
        /// </summary>
        public static bool ValuesEqual(object first, object second)
        {
            Type type;

            type = first.GetType();
            if (type.Equals(second.GetType()))
            {
                if (type.Equals(typeof(int)))
                {
                    if ((int)first == (int)second)
                    {
                        return true;
                    }
                }

                if (type.Equals(typeof(string)))
                {
                    // String == compares ordinally and is case-sensitive.
                    if ((string)first == (string)second)
                    {
                        return true;
                    }
                }

                if (type.Equals(typeof(double)))
                {
                    // Double == is false for NaN, so two NaN values are not treated as equal.
                    if ((double)first == (double)second)
                    {
                        return true;
                    }
                }

                if (type.Equals(typeof(long)))
                {
                    if ((long)first == (long)second)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
