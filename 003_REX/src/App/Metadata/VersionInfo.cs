/*
 * Fixed string constants naming the product's version and revision tags.
 */
namespace App.Metadata
{
	static class VersionInfo
	{
		public const string BlankTag = "";
		public const string ProductYear = "2010";
		public const string RevisionTag = "RCad1";
		public const string VersionNumber = "18";
	}
}
