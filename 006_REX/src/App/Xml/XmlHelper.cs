/*
 * Reads XML attributes and converts their values to string, int, double, bool or object, returning
 * a default instead of throwing when a value is missing or unparsable. Each lookup tries the exact
 * name first and then its lowercase form. AreValuesEqual compares the int or string values that
 * GetAttributeAsObject produces.
 */
using System;
using System.Linq;
using System.Xml;
using System.Globalization;

namespace App.Xml
{
    internal class XmlHelper
    {
        public static bool IsNodeNamed(XmlNode a, string b)
        {
            // Both sides are lowercased with the current culture, so the match ignores case.
            return (a.Name.ToLower() == b.ToLower());
        }
        public static XmlAttribute GetAttribute(XmlNode a, string b)
        {
            XmlAttribute c = a.Attributes[b];
            // For example, "Width" falls back to "width", but an attribute written as "WIDTH" is
            // still not found.
            if (c == null) c = a.Attributes[b.ToLower()];
            return c;
        }

        public static string GetAttributeValue(XmlNode a, string b)
        {
            XmlAttribute c = a.Attributes[b];
            if (c == null) c = a.Attributes[b.ToLower()];
            if (c != null) return c.Value;
            // A missing attribute gives the same empty string as an empty value.
            return "";
        }
        public static int GetAttributeInt(XmlNode a, string b)
        {
            XmlAttribute c = a.Attributes[b];
            if (c == null) c = a.Attributes[b.ToLower()];
            int d;
            if (c != null && int.TryParse(c.Value, out d))
                return d;
            return 0;
        }
        public static double GetAttributeDouble(XmlNode a, string b)
        {
            XmlAttribute c = a.Attributes[b];
            if (c == null) c = a.Attributes[b.ToLower()];
            double d;
            // Using en-US means "1.5" reads as one and a half whatever the machine culture is;
            // unparsable text yields 0.
            if (c != null && double.TryParse(c.Value, NumberStyles.Any, new CultureInfo("en-US", false).NumberFormat, out d))
                return d;
            return 0;
        }
        public static bool GetAttributeBool(XmlNode a, string b)
        {
            XmlAttribute c = a.Attributes[b];
            if (c == null) c = a.Attributes[b.ToLower()];
            if (c != null)
            {
                string d = c.Value;
                // Only the exact lowercase text "true" counts, so "True" or "1" give false.
                if (d == "true") return true;
            }
            return false;
        }
        public static object GetAttributeAsObject(XmlNode a, string b)
        {
            XmlAttribute c = a.Attributes[b];
            if (c == null) c = a.Attributes[b.ToLower()];
            if (c != null)
            {
                int d;
                // For example, "12" returns boxed 12, while "0" and "" both return null and "abc"
                // returns the string.
                if (int.TryParse(c.Value, out d))
                {
                    if (d != 0) return d;
                }
                else if (c.Value != "")
                {
                    return c.Value;
                }
            }
            return null;
        }
        public static bool AreValuesEqual(object a, object b)
        {
            // Both arguments must be non-null, since GetType is called on each; 5 and "5" differ
            // in type and give false.
            if (a.GetType().Equals(b.GetType()))
            {
                if (a.GetType().Equals(typeof(int)))
                {
                    if ((int)a == (int)b) return true;
                }
                else if (a.GetType().Equals(typeof(string)))
                {
                    if ((string)a == (string)b) return true;
                }
            }
            return false;
        }
    }
}
