/*
 * Static helpers that read typed attribute values from XmlNode objects and compare boxed values,
 * with constant element names and literals. Each reader returns a default instead of failing when
 * the attribute is missing or cannot be parsed: "" for strings, 0 for numbers, false for booleans
 * and null for objects. Callers therefore cannot tell a missing attribute from one that holds the
 * default.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Autodesk.Revit.Geometry;

namespace App.Xml
{
	class XmlAttributeHelper
	{
		/// <summary>
		/// Languages and LanguageList share the same value, so either name matches the same
		/// element.
		/// </summary>
		internal struct XmlElementNames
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
			public const string Root = "ROXML";
			public const string TrueValue = "true";
			public const string FalseValue = "false";
		}

		public static bool NodeNameEquals(XmlNode node, string name)
		{
			// Compares without regard to case by lowercasing both sides with the current culture.
			return node.Name.ToLower() == name.ToLower();
		}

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

		public static string GetAttributeValue(XmlNode node, string name)
		{
			XmlAttribute attribute;
			attribute = node.Attributes[name];
			if (attribute != null)
			{
				return attribute.Value;
			}
			return "";
		}

		public static int GetAttributeInt(XmlNode node, string name)
		{
			XmlAttribute attribute;
			int value;
			attribute = node.Attributes[name];
			if (attribute != null && int.TryParse(attribute.Value, out value))
			{
				return value;
			}
			return 0;
		}

		public static double GetAttributeDouble(XmlNode node, string name)
		{
			XmlAttribute attribute;
			double value;
			attribute = node.Attributes[name];
			// Parses with en-US number formatting and NumberStyles.Any, so "1,234.5" reads as
			// 1234.5 whatever the machine culture is.
			if (attribute != null && double.TryParse(attribute.Value, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US", false).NumberFormat, out value))
			{
				return value;
			}
			return 0;
		}

		public static bool GetAttributeBool(XmlNode node, string name)
		{
			XmlAttribute attribute;
			string value;
			attribute = node.Attributes[name];
			if (attribute != null)
			{
				value = attribute.Value;
				// Only the exact lowercase "true" counts as true; "True" or "1" give false.
				if (value == "true")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns a boxed int for a nonzero integer and the raw string for a non-empty text that
		/// is not an integer. Otherwise it returns null, so "0", "" and a missing attribute all
		/// give null, while "abc" gives "abc".
		/// </summary>
		public static object GetAttributeObject(XmlNode node, string name)
		{
			XmlAttribute attribute;
			int value;
			attribute = node.Attributes[name];
			if (attribute != null)
			{
				if (int.TryParse(attribute.Value, out value))
				{
					if (value != 0)
					{
						return value;
					}
				} else if (attribute.Value != XmlElementNames.Empty)
				{
					return attribute.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// True only when both values have the same runtime type, that type is int, string, double
		/// or long, and the values are equal. So 5 compared with "5", or two equal bools, gives
		/// false.
		/// </summary>
		public static bool ValuesEqual(object first, object second)
		{
			if (first.GetType().Equals(second.GetType()))
			{
				if (first.GetType().Equals(typeof(int)) && ((int)first) == ((int)second))
				{
					return true;
				} else if (first.GetType().Equals(typeof(string)) && ((string)first) == ((string)second))
				{
					return true;
				} else if (first.GetType().Equals(typeof(double)) && ((double)first) == ((double)second))
				{
					return true;
				} else if (first.GetType().Equals(typeof(long)) && ((long)first) == ((long)second))
				{
					return true;
				}
			}
			return false;
		}
	}
}
