/*
 * Static helpers that read XML attributes and return a default instead of throwing when an
 * attribute is missing or unparsable: "" for text, 0 for int, 0.0 for double, false for bool and
 * null for object. Two nested structs hold element-name and literal constants used with these
 * helpers. NameEquals compares node names case-insensitively. ValuesEqual compares two boxed
 * values only when they have the same runtime type.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Xml;

namespace XmlAttributeHelpers
{
    internal class XmlAttributeReader
    {
        /// <summary>
        /// Languages and LanguageList hold the same text. Lcid is upper case, which does not matter
        /// when it is compared through NameEquals.
        /// </summary>
        internal struct ElementNames
        {
            public const string Settings = "settings";
            public const string Languages = "languages";
            public const string Regionals = "regionals";
            public const string Control = "control";
            public const string Context = "context";
            public const string UserInterface = "userinterface";
            public const string Version = "version";
            public const string Regional = "regional";
            public const string Country = "country";
            public const string Language = "language";
            public const string LanguageList = "languages";
            public const string Architecture = "architecture";
            public const string Parameters = "parameters";
            public const string CountryCode = "countrycode";

            public const string List = "list";
            public const string Name = "name";
            public const string SubName = "subname";
            public const string Lcid = "LCID";

            public const string Supported = "supported";
            public const string OptionList = "optionlist";

            public const string X86 = "x86";
            public const string X64 = "x64";

            public const string Empty = "";
        }

        internal struct XmlLiterals
        {
            public const string RoxmlValue = "ROXML";
            public const string TrueValue = "true";
            public const string FalseValue = "false";
        }

        /// <summary>
        /// Lowers both sides with the current culture, so "Settings" matches "settings". A null
        /// argument throws.
        /// </summary>
        public static bool NameEquals(XmlNode dom, string szNode)
        {
            return dom.Name.ToLower() == szNode.ToLower();
        }

        static public bool HasAttribute(XmlNode node, string attr)
        {
            // The attribute indexer matches names case-sensitively. Attributes is null for nodes
            // that are not elements, so those nodes throw here.
            XmlAttribute a = node.Attributes[attr];

            if (a != null)
            {
                return true;
            }
            return false;
        }

        static public string GetAttributeValue(XmlNode node, string attr)
        {
            XmlAttribute a = node.Attributes[attr];

            if (a != null)
            {
                return a.Value;
            }
            return "";
        }

        /// <summary>
        /// Uses the current culture. A missing attribute and a value such as "3.5" or "abc" all
        /// return 0, so a result of 0 cannot tell absent from zero.
        /// </summary>
        static public int GetIntAttribute(XmlNode node, string attr)
        {
            XmlAttribute a = node.Attributes[attr];

            if (a != null)
            {
                int i;

                if (int.TryParse(a.Value, out i))
                {
                    return i;
                }
            }
            return 0;
        }

        static public double GetDoubleAttribute(XmlNode node, string attr)
        {
            XmlAttribute a = node.Attributes[attr];

            if (a != null)
            {
                double i;

                // Always parses with the en-US number format and NumberStyles.Any, so "1,234.5"
                // reads as 1234.5 whatever the machine culture is.
                if (double.TryParse(a.Value, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US", false).NumberFormat, out i))
                {
                    return i;
                }
            }
            return 0.0;
        }

        static public bool GetBoolAttribute(XmlNode node, string attr)
        {
            XmlAttribute a = node.Attributes[attr];

            if (a != null)
            {
                string s = a.Value;

                // Only the exact lower-case "true" gives true. "True" or "1" gives false.
                if (s == XmlLiterals.TrueValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// "12" returns a boxed int 12. "0" and "" return null. "abc" returns the string itself, so
        /// a zero value reads the same as a missing one.
        /// </summary>
        static public object GetObjectAttribute(XmlNode node, string attr)
        {
            XmlAttribute a = node.Attributes[attr];

            if (a != null)
            {
                int i;

                if (int.TryParse(a.Value, out i))
                {
                    if (i != 0)
                    {
                        return i;
                    }
                }
                else if (a.Value != "")
                {
                    return a.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Values of different runtime types, such as int 1 and long 1, are unequal. Types other
        /// than int, string, double and long are never equal. A null argument throws.
        /// </summary>
        static public bool ValuesEqual(object o1, object o2)
        {
            if (o1.GetType().Equals(o2.GetType()))
            {
                if (o1.GetType().Equals(typeof(int)) && (int)o1 == (int)o2)
                {
                    return true;
                }
                else if (o1.GetType().Equals(typeof(string)) && (string)o1 == (string)o2)
                {
                    return true;
                }
                else if (o1.GetType().Equals(typeof(double)) && (double)o1 == (double)o2)
                {
                    return true;
                }
                else if (o1.GetType().Equals(typeof(long)) && (long)o1 == (long)o2)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
