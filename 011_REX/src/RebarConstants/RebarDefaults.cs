/*
 * Holds one internal constant group code string.
 */
namespace RebarConstants
{
	internal static class RebarDefaults
    {
		internal const string GeneralGroupCode = "RBCR_GENERAL";
	}
}
