/*
 * Holds one internal string constant used as a general key.
 */
namespace REX.DReinfRetainingWall.Constants
{
	internal static class GeneralCodes
	{
		internal const string GeneralKey = "RBCR_GENERAL";
	}
}
