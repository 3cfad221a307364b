namespace Rbcr.Attributes
{
    /// <summary>
    /// Keys for the attributes attached to drawn reinforcement entities. Each string is what gets
    /// stored on the entity, so renaming a value breaks lookups on drawings made earlier. Spellings
    /// such as REPREZENTATION and TABLETPOINT must stay exactly as written.
    /// </summary>
    internal static class RbcrAttributeNames
    {
        internal const string PositionMultiplier = "RBCR_ATT_POSITIONMULTIPLIER";

        internal const string BoundarySegment = "RBCR_ATT_BOUNDARYSEGMENT";

        internal const string BarGen = "RBCR_ATT_BAR_GEN";

        internal const string ShapeGen = "RBCR_ATT_SHAPE_GEN";

        internal const string BarDefparam = "RBCR_ATT_BAR_DEFPARAM";

        internal const string BoundaryPoint = "RBCR_ATT_BOUNDARYPOINT";

        internal const string Reshape = "RBCR_ATT_RESHAPE";

        internal const string Vector = "RBCR_ATT_VECTOR";

        internal const string ShapeViewVector = "RBCR_ATT_SHAPE_VIEWVECTOR";

        /// <summary>
        /// The stored key string differs from the member name in spelling. Keep it as is so
        /// existing tags still match.
        /// </summary>
        internal const string EntityRepresentation = "RBCR_ATT_ENTITY_REPREZENTATION";

        internal const string Point = "RBCR_ATT_POINT";

        internal const string DistrZone = "RBCR_ATT_DISTR_ZONE";

        internal const string Zone = "RBCR_ATT_ZONE";

        internal const string Cover = "RBCR_ATT_COVER";

        internal const string HardPointer = "RBCR_ATT_HARDPOINTER";

        internal const string SoftPointer = "RBCR_ATT_SOFTPOINTER";

        internal const string BarTrace = "RBCR_ATT_BARTRACE";

        internal const string BarDesc = "RBCR_ATT_BARDESC";

        internal const string DescPolarCoord = "RBCR_ATT_DESCPOLARCOORD";

        internal const string Segment = "RBCR_ATT_SEGMENT";

        internal const string BarTranData = "RBCR_ATT_BAR_TRANDATA";

        internal const string BarSpace = "RBCR_ATT_BAR_SPACE";

        internal const string PosData = "RBCR_ATT_POS_DATA";

        internal const string Type = "RBCR_ATT_TYPE";

        internal const string Direction = "RBCR_ATT_DIRECTION";

        internal const string AbstractGeometry = "RBCR_ATT_ABSTRACT_GEOMETRY";

        internal const string AgPoints = "RBCR_ATT_AG_POINTS";

        internal const string ShowLine = "RBCR_ATT_SHOWLINE";

        internal const string TableDrawList = "RBCR_ATT_TABLEDRAW_LIST";

        internal const string TableDrawPoint = "RBCR_ATT_TABLEDRAW_POINT";

        internal const string TableDrawObjIds = "RBCR_ATT_TABLEDRAW_OBJIDS";

        internal const string HaveDesc = "RBCR_ATT_HAVEDESC";

        /// <summary>
        /// The stored key reads TABLETPOINT rather than TABLEPOINT. Any code matching on it must
        /// use this exact text.
        /// </summary>
        internal const string TablePoint = "RBCR_ATT_TABLETPOINT";

        internal const string SegmentDescriptionJigCoord = "RBCR_ATT_SEGMENT_DESCRIPTION_JIGCOORD";

        internal const string DescriptionPoint = "RBCR_ATT_DESCRIPTIONPOINT";

        /// <summary>
        /// Same misspelled stem as EntityRepresentation plus a _DEFAULT suffix. The two keys are
        /// distinct, so lookups must not treat one as a prefix match of the other.
        /// </summary>
        internal const string EntityRepresentationDefault = "RBCR_ATT_ENTITY_REPREZENTATION_DEFAULT";

        internal const string Element = "RBCR_ATT_ELEMENT";

        internal const string ShapeSegment = "RBCR_ATT_SHAPE_SEGMENT";

        internal const string Lcs = "RBCR_ATT_LCS";

        internal const string Column = "RBCR_ATT_COLUMN";

        internal const string Beam = "RBCR_ATT_BEAM";
    }
}
