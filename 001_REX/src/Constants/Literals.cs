/*
 * Groups fixed text values as const strings, inlined wherever they are used.
 */
namespace Constants
{
	static class Literals
	{
        public const string EmptyText = "";
        public const string YearText = "2010";
        public const string CodeText = "RCad1";
        public const string NumberText = "18";
    }
}
