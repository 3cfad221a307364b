/*
 * Groups fixed text constants used to identify the build; the static constructor is empty.
 */
namespace BuildConstants
{
  internal static class BuildInfo
  {
    public const string EmptyText = "";
    public const string YearText = "2010";
    public const string ProductCode = "RCad1";
    public const string BuildNumber = "18";

    static BuildInfo()
    {
    }
  }
}
