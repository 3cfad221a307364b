/*
 * Gathers the attribute keys that RebarEntity passes to the reinforcement data object to read bar,
 * shape, segment and coordinate-system data. Each name is a compile-time string, so renaming a key
 * here changes every read that goes through these constants.
 */
namespace RebarAttributes
{
    /// <summary>
    /// Internal and static, so these keys can be used only inside this assembly and only as
    /// constants.
    /// </summary>
    static class RebarAttributeNames
    {
        internal const string PositionMultiplierAttribute = "RBCR_ATT_POSITIONMULTIPLIER";
        /// <summary>
        /// RebarEntity counts attributes under this key to get SegmentCount, then reads each one by
        /// segment index for covers, node covers, boundary points and segment type. ReadBoundary
        /// also has this string typed in directly in its single-segment branch, so that read does
        /// not follow a change to this constant.
        /// </summary>
        internal const string BoundarySegmentAttribute = "RBCR_ATT_BOUNDARYSEGMENT";
        /// <summary>
        /// Read with index -1 to get the bar type and the general cover.
        /// </summary>
        internal const string BarGenAttribute = "RBCR_ATT_BAR_GEN";
        /// <summary>
        /// Read with index -1 to get the bar class, the nominal diameter as a number and as a
        /// label, and the real diameter.
        /// </summary>
        internal const string ShapeGenAttribute = "RBCR_ATT_SHAPE_GEN";
        /// <summary>
        /// Read with index -1 for hook angles and lengths. ReadBoundary reads the lap length
        /// through a typed-in copy of this string.
        /// </summary>
        internal const string BarDefParamAttribute = "RBCR_ATT_BAR_DEFPARAM";
        internal const string BoundaryPointAttribute = "RBCR_ATT_BOUNDARYPOINT";
        internal const string ReshapeAttribute = "RBCR_ATT_RESHAPE";
        internal const string VectorAttribute = "RBCR_ATT_VECTOR";
        internal const string ShapeViewVectorAttribute = "RBCR_ATT_SHAPE_VIEWVECTOR";
        internal const string EntityRepresentationAttribute = "RBCR_ATT_ENTITY_REPREZENTATION";
        internal const string PointAttribute = "RBCR_ATT_POINT";
        internal const string DistrZoneAttribute = "RBCR_ATT_DISTR_ZONE";
        internal const string ZoneAttribute = "RBCR_ATT_ZONE";
        internal const string CoverAttribute = "RBCR_ATT_COVER";
        internal const string HardPointerAttribute = "RBCR_ATT_HARDPOINTER";
        internal const string SoftPointerAttribute = "RBCR_ATT_SOFTPOINTER";
        internal const string BarTraceAttribute = "RBCR_ATT_BARTRACE";
        internal const string BarDescAttribute = "RBCR_ATT_BARDESC";
        internal const string DescPolarCoordAttribute = "RBCR_ATT_DESCPOLARCOORD";
        internal const string SegmentAttribute = "RBCR_ATT_SEGMENT";
        internal const string BarTranDataAttribute = "RBCR_ATT_BAR_TRANDATA";
        internal const string BarSpaceAttribute = "RBCR_ATT_BAR_SPACE";
        internal const string PosDataAttribute = "RBCR_ATT_POS_DATA";
        internal const string TypeAttribute = "RBCR_ATT_TYPE";
        internal const string DirectionAttribute = "RBCR_ATT_DIRECTION";
        internal const string AbstractGeometryAttribute = "RBCR_ATT_ABSTRACT_GEOMETRY";
        internal const string AgPointsAttribute = "RBCR_ATT_AG_POINTS";
        internal const string ShowLineAttribute = "RBCR_ATT_SHOWLINE";
        internal const string TableDrawListAttribute = "RBCR_ATT_TABLEDRAW_LIST";
        internal const string TableDrawPointAttribute = "RBCR_ATT_TABLEDRAW_POINT";
        internal const string TableDrawObjIdsAttribute = "RBCR_ATT_TABLEDRAW_OBJIDS";
        internal const string HaveDescAttribute = "RBCR_ATT_HAVEDESC";
        internal const string TableTPointAttribute = "RBCR_ATT_TABLETPOINT";
        internal const string SegmentDescriptionJigCoordAttribute = "RBCR_ATT_SEGMENT_DESCRIPTION_JIGCOORD";
        internal const string DescriptionPointAttribute = "RBCR_ATT_DESCRIPTIONPOINT";
        internal const string EntityRepresentationDefaultAttribute = "RBCR_ATT_ENTITY_REPREZENTATION_DEFAULT";
        internal const string ElementAttribute = "RBCR_ATT_ELEMENT";
        internal const string ShapeSegmentAttribute = "RBCR_ATT_SHAPE_SEGMENT";
        /// <summary>
        /// Read at index 0 to get the transform matrix, the X vector and the origin.
        /// </summary>
        internal const string LcsAttribute = "RBCR_ATT_LCS";
        internal const string ColumnAttribute = "RBCR_ATT_COLUMN";
        internal const string BeamAttribute = "RBCR_ATT_BEAM";
    }
}
