/*
 * Attribute name strings, each starting with SELROZO_ATT_, for style, description text, points,
 * tablet positions and points, polar description coordinates, cote settings, section marks,
 * section descriptions and pointers.
 */
namespace SelrozoAttributes
{
    static class AttributeNames
    {
        internal const string StyleAttribute = "SELROZO_ATT_STYLE";
        internal const string DescTextAttribute = "SELROZO_ATT_DESC_TEXT";
        internal const string PointAttribute = "SELROZO_ATT_POINT";
        internal const string TabletPositionAttribute = "SELROZO_ATT_TABLETPOSITION";
        internal const string DescPolarCoordAttribute = "SELROZO_ATT_DESCPOLARCOORD";
        internal const string SingleCoteAttribute = "SELROZO_ATT_SINGLE_COTE";
        /// <summary>
        /// The value ends in IGNORE_MOVE, not ID as the member name does; lookups go by the value.
        /// </summary>
        internal const string COTE_IGNORE_ID = "SELROZO_ATT_COTE_IGNORE_MOVE";
        internal const string SectionMarkTextAttribute = "SELROZO_ATT_SECTION_MARK_TEXT";
        internal const string SectionMarkAttribute = "SELROZO_ATT_SECTION_MARK";
        internal const string PointerAttribute = "SELROZO_ATT_POINTER";
        internal const string SectionDescAttribute = "SELROZO_ATT_SECTION_DESC";
        /// <summary>
        /// Tablet points come as a first and second name, TABLETPOINT and TABLETPOINT_SECOND.
        /// </summary>
        internal const string TabletPointAttribute = "SELROZO_ATT_TABLETPOINT";
        internal const string TabletPointSecondAttribute = "SELROZO_ATT_TABLETPOINT_SECOND";
    }
}
