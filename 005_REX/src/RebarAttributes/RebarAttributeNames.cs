/*
 * Groups the attribute name strings that the rebar code uses as lookup keys. They are internal
 * compile-time constants, so each use inside the assembly carries the literal value, and changing
 * a value changes which attribute is read or written.
 */
namespace RebarAttributes
{
	// attributes of revit symbols
	static class RebarAttributeNames
	{
		internal const string StyleAttribute   = "SELROZO_ATT_STYLE";
		internal const string DescTextAttribute = "SELROZO_ATT_DESC_TEXT";
		internal const string PointAttribute   = "SELROZO_ATT_POINT";
		internal const string TabletPositionAttribute   = "SELROZO_ATT_TABLETPOSITION";
		internal const string DescPolarCoordAttribute   = "SELROZO_ATT_DESCPOLARCOORD";
		internal const string SingleCoteAttribute   = "SELROZO_ATT_SINGLE_COTE";
		internal const string CoteIgnoreMoveAttribute   = "SELROZO_ATT_COTE_IGNORE_MOVE";
		/// <summary>
		/// Holds the same string as RebarDescriptionNames.AttSectionMarkText, so both names address
		/// one attribute.
		/// </summary>
		internal const string SectionMarkTextAttribute   = "SELROZO_ATT_SECTION_MARK_TEXT";
		internal const string SectionMarkAttribute   = "SELROZO_ATT_SECTION_MARK";

		internal const string PointerAttribute = "SELROZO_ATT_POINTER";
		internal const string SectionDescAttribute = "SELROZO_ATT_SECTION_DESC";

		// special for RE_Point
		internal const string TabletPointAttribute   = "SELROZO_ATT_TABLETPOINT";   // position of tablet
		internal const string TabletPointSecondAttribute   = "SELROZO_ATT_TABLETPOINT_SECOND";   // position of tablet
	}
}
