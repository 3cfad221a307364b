/*
 * Defines one string label as a constant, usable only within this assembly.
 */
namespace IR8SPphEiB6CQyvZaf
{
  internal static class RbcrLabels
  {
    /// <summary>
    /// As a const, its value is built into each place that uses it.
    /// </summary>
    internal const string RbcrGeneralLabel = "RBCR_GENERAL";
  }
}
