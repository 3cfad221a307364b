/*
 * Holds the string constants used as attribute keys, each with one shared prefix and a distinct
 * suffix. The class has no state or methods, so any code can reference the values directly
 * wherever an attribute is read or written.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace AttributeKeys
{
	internal static class AttributeNames
	{
		internal const string StyleKey = "SELROZO_ATT_STYLE";

		internal const string DescTextKey = "SELROZO_ATT_DESC_TEXT";

		internal const string PointKey = "SELROZO_ATT_POINT";

		internal const string TabletPositionKey = "SELROZO_ATT_TABLETPOSITION";

		internal const string DescPolarCoordKey = "SELROZO_ATT_DESCPOLARCOORD";

		internal const string SingleCoteKey = "SELROZO_ATT_SINGLE_COTE";

		internal const string CoteIgnoreMoveKey = "SELROZO_ATT_COTE_IGNORE_MOVE";

		internal const string SectionMarkTextKey = "SELROZO_ATT_SECTION_MARK_TEXT";

		internal const string SectionMarkKey = "SELROZO_ATT_SECTION_MARK";

		internal const string PointerKey = "SELROZO_ATT_POINTER";

		internal const string SectionDescKey = "SELROZO_ATT_SECTION_DESC";

		internal const string TabletPointKey = "SELROZO_ATT_TABLETPOINT";

		/// <summary>
		/// Companion to TabletPointKey; the two values differ only by the trailing suffix.
		/// </summary>
		internal const string TabletPointSecondKey = "SELROZO_ATT_TABLETPOINT_SECOND";
	}
}
