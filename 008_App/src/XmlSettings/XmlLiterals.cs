/*
 * Holds a library name and the lowercase words true and false, unlike bool.ToString, which yields
 * "True" and "False".
 */
namespace XmlSettings
{
	internal struct XmlLiterals
	{
		public const string LibraryName = "ROXML";

		public const string TrueText = "true";

		public const string FalseText = "false";
	}
}
