/*
 * Holds a fixed set of string keys that all begin with "RBCR_ATT_" and name attributes for bars,
 * shapes, zones, descriptions, table drawing and elements. Code elsewhere compares the string
 * values, not the member names, so renaming a member does not change a key, while editing a value
 * does.
 */
namespace App.RbcrAttributes
{
    static class RbcrAttributeNames
    {
        /// <summary>
        /// Each value is the exact key text. Spelling such as "REPREZENTATION" must stay as written
        /// wherever a key is matched.
        /// </summary>
        internal const string PositionMultiplier = "RBCR_ATT_POSITIONMULTIPLIER";
        internal const string BoundarySegment = "RBCR_ATT_BOUNDARYSEGMENT";
        internal const string BarGenerator = "RBCR_ATT_BAR_GEN";
        internal const string ShapeGenerator = "RBCR_ATT_SHAPE_GEN";
        internal const string BarDefaultParameter = "RBCR_ATT_BAR_DEFPARAM";
        internal const string BoundaryPoint = "RBCR_ATT_BOUNDARYPOINT";
        internal const string Reshape = "RBCR_ATT_RESHAPE";
        internal const string Vector = "RBCR_ATT_VECTOR";
        internal const string ShapeViewVector = "RBCR_ATT_SHAPE_VIEWVECTOR";
        internal const string EntityRepresentation = "RBCR_ATT_ENTITY_REPREZENTATION";
        internal const string Point = "RBCR_ATT_POINT";
        internal const string DistributionZone = "RBCR_ATT_DISTR_ZONE";
        internal const string Zone = "RBCR_ATT_ZONE";
        internal const string Cover = "RBCR_ATT_COVER";
        internal const string HardPointer = "RBCR_ATT_HARDPOINTER";
        internal const string SoftPointer = "RBCR_ATT_SOFTPOINTER";
        internal const string BarTrace = "RBCR_ATT_BARTRACE";
        internal const string BarDescription = "RBCR_ATT_BARDESC";
        internal const string DescriptionPolarCoord = "RBCR_ATT_DESCPOLARCOORD";
        internal const string Segment = "RBCR_ATT_SEGMENT";
        internal const string BarTransformData = "RBCR_ATT_BAR_TRANDATA";

        /// <summary>
        /// This group covers bar spacing, position data, type, direction, abstract geometry and
        /// table-drawing keys.
        /// </summary>
        internal const string BarSpace = "RBCR_ATT_BAR_SPACE";
        internal const string PositionData = "RBCR_ATT_POS_DATA";
        internal const string ElementType = "RBCR_ATT_TYPE";
        internal const string Direction = "RBCR_ATT_DIRECTION";
        internal const string AbstractGeometry = "RBCR_ATT_ABSTRACT_GEOMETRY";
        internal const string AbstractGeometryPoints = "RBCR_ATT_AG_POINTS";
        internal const string ShowLine = "RBCR_ATT_SHOWLINE";
        internal const string TableDrawList = "RBCR_ATT_TABLEDRAW_LIST";
        internal const string TableDrawPoint = "RBCR_ATT_TABLEDRAW_POINT";
        internal const string TableDrawObjectIds = "RBCR_ATT_TABLEDRAW_OBJIDS";
        internal const string HasDescription = "RBCR_ATT_HAVEDESC";
        internal const string TabletPoint = "RBCR_ATT_TABLETPOINT";
        internal const string SegmentDescriptionJigCoord = "RBCR_ATT_SEGMENT_DESCRIPTION_JIGCOORD";
        internal const string DescriptionPoint = "RBCR_ATT_DESCRIPTIONPOINT";
        /// <summary>
        /// Shares its stem with EntityRepresentation and adds "_DEFAULT", so the two keys are
        /// distinct strings.
        /// </summary>
        internal const string EntityRepresentationDefault = "RBCR_ATT_ENTITY_REPREZENTATION_DEFAULT";
        internal const string Element = "RBCR_ATT_ELEMENT";
        internal const string ShapeSegment = "RBCR_ATT_SHAPE_SEGMENT";
        internal const string Lcs = "RBCR_ATT_LCS";
        internal const string Column = "RBCR_ATT_COLUMN";
        internal const string Beam = "RBCR_ATT_BEAM";
    }
}
