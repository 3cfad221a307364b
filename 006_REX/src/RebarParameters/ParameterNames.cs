/*
 * Parameter name strings, each starting with RBCR_PAR_, for bars, hooks, boundary segments,
 * distributions, zones, bar tablets, descriptions, drawing tables, layers, sections, stirrups and
 * general values. Each name is spelled once, so every caller referring to these members matches
 * the same string. Several member names differ from their values in wording or spelling, and any
 * lookup goes by the value.
 */
namespace RebarParameters
{ 
    static class ParameterNames
    {
        /// <summary>
        /// General bar names: type, cover, count, continuity, spacing, class, nominal and real
        /// diameter, lap and length.
        /// </summary>
        internal const string LongParameter = "RBCR_PAR_LONG";
        internal const string LongLongParameter = "RBCR_PAR_LONG_LONG";
        internal const string BarTypeParameter = "RBCR_PAR_BAR_TYPE";
        internal const string BarEtypParameter = "RBCR_PAR_BAR_ETYP";
        internal const string BarCoverParameter = "RBCR_PAR_BAR_COV";
        internal const string BarCountParameter = "RBCR_PAR_BAR_COUNT";
        /// <summary>
        /// The value is spelled ISCONTINOUS, so a lookup matches only that exact spelling, not the
        /// member name's wording.
        /// </summary>
        internal const string BarIsContinuousParameter = "RBCR_PAR_BAR_ISCONTINOUS";
        internal const string BarSpaceParameter = "RBCR_PAR_BAR_SPACE";
        internal const string ClassParameter = "RBCR_PAR_CLASS";
        internal const string DiameterParameter = "RBCR_PAR_DIAMETER";
        internal const string RealDiameterParameter = "RBCR_PAR_DIAMETER_REAL";
        internal const string BarLapParameter = "RBCR_PAR_BAR_LAP";
        internal const string LengthParameter = "RBCR_PAR_LENGTH";
        /// <summary>
        /// Boundary segment names: cover, node cover, segment type, and first, second and third
        /// points; the second-point value carries CURVE and the third-point value carries CIRCLE.
        /// </summary>
        internal const string BoundarySegmentCoverParameter = "RBCR_PAR_BOUNDARYSEGMENT_COVER";
        internal const string BoundarySegmentNodeCoverParameter = "RBCR_PAR_BOUNDARYSEGMENT_NODECOVER";
        internal const string BoundarySegmentTypeParameter = "RBCR_PAR_BOUNDARYSEGMENT_TYPE";
        internal const string BoundarySegmentFirstPointParameter = "RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT";
        internal const string BoundarySegmentCurveSecondPointParameter = "RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT";
        internal const string BoundarySegmentCircleThirdPointParameter = "RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT";
        /// <summary>
        /// Hook values come in pairs, A1/A2 and L1/L2, and are followed by the bar angle ALPHA.
        /// </summary>
        internal const string BarHookA1Parameter = "RBCR_PAR_BAR_HOOKA1";
        internal const string BarHookA2Parameter = "RBCR_PAR_BAR_HOOKA2";
        internal const string BarHookL1Parameter = "RBCR_PAR_BAR_HOOKL1";
        internal const string BarHookL2Parameter = "RBCR_PAR_BAR_HOOKL2";
        internal const string BarAlphaParameter = "RBCR_PAR_BAR_ALPHA";

        internal const string PointPointParameter = "RBCR_PAR_POINT_POINT";
        internal const string HardPointerLongParameter = "RBCR_PAR_HARDPOINTER_LONG";
        /// <summary>
        /// The value spells REPREZENTATION with a Z, unlike the member name.
        /// </summary>
        internal const string EntityRepresentationNameParameter = "RBCR_PAR_ENTITY_REPREZENTATION_NAME";

        /// <summary>
        /// Distribution names: point, bar number, space and two offsets.
        /// </summary>
        internal const string DistributionPointParameter = "RBCR_PAR_DISTR_POINT";
        internal const string DistributionBarNumParameter = "RBCR_PAR_DISTR_BARNUM";
        internal const string DistributionSpaceParameter = "RBCR_PAR_DISTR_SPACE";
        internal const string DistributionOffset1Parameter = "RBCR_PAR_DISTR_OFF1";
        internal const string DistributionOffset2Parameter = "RBCR_PAR_DISTR_OFF2";
        /// <summary>
        /// Unlike its neighbours, this member is named in upper case, and its value is the short
        /// RBCR_PAR_DISTR_AS.
        /// </summary>
        internal const string DISTRIBUTION_DISTRIBUTEDALONG_ID = "RBCR_PAR_DISTR_AS";

        internal const string ZonePointParameter = "RBCR_PAR_ZONEPOINT";
        internal const string RollStepParameter = "RBCR_PAR_ROLLSTEP";

        internal const string DoubleDoubleParameter = "RBCR_PAR_DOUBLE_DOUBLE";

        /// <summary>
        /// Bar tablet members say Has while their values say HAVE. Position, number, space and
        /// comment each pair a HAVE flag with a value name, and position also has a count.
        /// Diameter, length, steel type and shape have only the flag.
        /// </summary>
        internal const string BarTabletHasPositionParameter = "RBCR_PAR_BARTABLET_HAVEPOSITION";
        internal const string BarTabletPositionParameter = "RBCR_PAR_BARTABLET_POSITION";
        internal const string BarTabletCountPositionParameter = "RBCR_PAR_BARTABLET_COUNTPOSITION";

        internal const string BarTabletHasNumberParameter = "RBCR_PAR_BARTABLET_HAVENUMBER";
        internal const string BarTabletNumberParameter = "RBCR_PAR_BARTABLET_NUMBER";

        internal const string BarTabletHasSpaceParameter = "RBCR_PAR_BARTABLET_HAVESPACE";
        internal const string BarTabletSpaceParameter = "RBCR_PAR_BARTABLET_SPACE";

        internal const string BarTabletHasDiameterParameter = "RBCR_PAR_BARTABLET_HAVEDIAMETER";
        internal const string BarTabletHasLengthParameter = "RBCR_PAR_BARTABLET_HAVELENGTH";
        internal const string BarTabletHasSteelTypeParameter = "RBCR_PAR_BARTABLET_HAVESTEELTYPE";
        internal const string BarTabletHasShapeParameter = "RBCR_PAR_BARTABLET_HAVESHAPE";
        internal const string BarTabletHasCommentParameter = "RBCR_PAR_BARTABLET_HAVECOMMENT";
        internal const string BarTabletCommentParameter = "RBCR_PAR_BARTABLET_COMMENT";

        /// <summary>
        /// The value is RBCR_PAR_TABLETANGLE, without the BAR of the member name.
        /// </summary>
        internal const string BARTABLET_BARANGLE = "RBCR_PAR_TABLETANGLE";
        internal const string DescPositionParameter = "RBCR_PAR_DESCPOSITION";

        internal const string PositionFirstMaxFreeParameter = "RBCR_PAR_POS_FIRST_MAX_FREE";
        internal const string VectorEnumParameter = "RBCR_PAR_VEC_ENUM";
        internal const string BarLengthAverageParameter = "RBCR_PAR_BAR_LENGTH_AVE";

        /// <summary>
        /// Names for object data, origin, and local and list forms of a drawn table.
        /// </summary>
        internal const string ObjectDataParameter = "RBCR_PAR_OBJECTDATA";
        internal const string OriginParameter = "RBCR_PAR_ORIGIN";
        internal const string TableDrawLocalParameter = "RBCR_PAR_TABLEDRAW_LOCAL";
        internal const string TableDrawListParameter = "RBCR_PAR_TABLEDRAW_LIST";

        internal const string AngleParameter = "RBCR_PAR_ANGLE";
        internal const string NameParameter = "RBCR_PAR_NAME";
        internal const string MultiplierParameter = "RBCR_PAR_MULTIPLIER";


        internal const string IsPrincipalParameter = "RBCR_PAR_ISPRINCIPAL";
        internal const string LayerNameParameter = "RBCR_PAR_LAYER_NAME";
        internal const string LevelParameter = "RBCR_PAR_LEVEL";
        internal const string OffsetParameter = "RBCR_PAR_OFFSET";

        /// <summary>
        /// Section dimension names for diameter, width and height; the diameter value is shortened
        /// to DIAM.
        /// </summary>
        internal const string SectionDiameterParameter = "RBCR_PAR_SECTION_DIAM";
        internal const string SectionWidthParameter = "RBCR_PAR_SECTION_WIDTH";
        internal const string SectionHeightParameter = "RBCR_PAR_SECTION_HEIGHT";

        internal const string BarIdParameter = "RBCR_PAR_BAR_ID";
        internal const string StirrupIdParameter = "RBCR_PAR_STIRRUP_ID";
        internal const string StirrupSpaceParameter = "RBCR_PAR_STIRRUP_SPACE";
        internal const string StirrupTypeParameter = "RBCR_PAR_STIRRUP_TYPE";
        internal const string CountParameter = "RBCR_PAR_COUNT";
        /// <summary>
        /// The value RBCR_PAR_COMMENT differs from the bar tablet comment value
        /// RBCR_PAR_BARTABLET_COMMENT, so the two are separate parameters.
        /// </summary>
        internal const string CommentParameter = "RBCR_PAR_COMMENT";
    }
}
