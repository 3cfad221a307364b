namespace GeneralConstants
{
	//===========================================================
	// Class: RbcrConstants
	// Name: RbcrConstants
	// Type: RBCR_GENERAL
	//===========================================================
	internal static class RbcrConstants
	{
		//======= Constants
		internal const string GeneralAreaName = "RBCR_GENERAL";
	}
}
