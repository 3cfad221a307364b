/*
 * Reads XML leniently: element names compare ignoring case, attribute lookup retries the
 * lowercased name, and typed getters return an empty string, 0, false or null rather than failing
 * on a missing or unparsable attribute.
 */
using System.Globalization;
using System.Xml;

namespace Xml.Helpers
{
	internal class XmlHelper
	{
		public static bool NodeNameEquals(XmlNode node, string name)
		{
			return node.Name.ToLower() == name.ToLower();
		}

		public static XmlAttribute GetAttribute(XmlNode node, string name)
		{
			XmlAttribute attribute = node.Attributes[name];
			if (attribute == null)
			{
				attribute = node.Attributes[name.ToLower()];
			}
			return attribute;
		}

		public static string GetAttributeString(XmlNode node, string name)
		{
			XmlAttribute attribute = GetAttribute(node, name);
			return attribute != null ? attribute.Value : "";
		}

		public static int GetAttributeInt(XmlNode node, string name)
		{
			XmlAttribute attribute = GetAttribute(node, name);
			int result;
			if (attribute != null && int.TryParse(attribute.Value, out result))
			{
				return result;
			}
			return 0;
		}

		public static double GetAttributeDouble(XmlNode node, string name)
		{
			XmlAttribute attribute = GetAttribute(node, name);
			double result;
			// With NumberStyles.Any and en-US rules, '.' is the decimal point on any machine and
			// forms like "1,000.5" parse.
			if (attribute != null && double.TryParse(attribute.Value, NumberStyles.Any, new CultureInfo("en-US", false).NumberFormat, out result))
			{
				return result;
			}
			return 0d;
		}

		public static bool GetAttributeBool(XmlNode node, string name)
		{
			XmlAttribute attribute = GetAttribute(node, name);
			// Only the exact lowercase text "true" counts; "True" or "1" give false.
			return attribute != null && attribute.Value == "true";
		}

		public static object GetAttributeObject(XmlNode node, string name)
		{
			XmlAttribute attribute = GetAttribute(node, name);
			if (attribute != null)
			{
				int number;
				// Zero and empty text both yield null, so "0" reads like a missing attribute;
				// other integers come back boxed, and other text comes back as a string.
				if (int.TryParse(attribute.Value, out number))
				{
					if (number != 0)
					{
						return number;
					}
				}
				else if (attribute.Value != "")
				{
					return attribute.Value;
				}
			}
			return null;
		}

		public static bool ValuesEqual(object first, object second)
		{
			// Different runtime types never match, so int 5 and string "5" are unequal.
			if (first.GetType().Equals(second.GetType()))
			{
				if (first is int && (int)first == (int)second)
				{
					return true;
				}
				if (first is string && (string)first == (string)second)
				{
					return true;
				}
			}
			return false;
		}
	}
}
