/*
 * Gathers the object-data parameter names in one static class, so code that reads or writes these
 * parameters can share one spelling. All carry the SELROZO_PAR_ prefix; SelrozoElementService uses
 * its own inline RBCR_ names instead.
 */
namespace SelrozoParameters
{
	internal static class SelrozoParameterNames
	{
	  // REINFORCEMENT PARAMETERS

		internal const string ObjectDataParam = "SELROZO_PAR_OBJECTDATA";
		internal const string NumberKindParam = "SELROZO_PAR_NUMBER_KIND";
		internal const string PointPointParam = "SELROZO_PAR_POINT_POINT";
		internal const string NumberParam = "SELROZO_PAR_NUMBER";
		internal const string DescPositionParam = "SELROZO_PAR_DESCPOSITION";
		internal const string CoteLevelParam = "SELROZO_PAR_COTE_LEVEL";  
		internal const string CoteIsMainParam = "SELROZO_PAR_COTE_ISMAIN"; 
		internal const string LongLongParam = "SELROZO_PAR_LONG_LONG";
		internal const string PointerLongParam = "SELROZO_PAR_POINTER_LONG";
	

  }
}
