/*
 * Defines two holders of string constants named as keys. DescriptionKeys covers description
 * objects, attributes and parameters, plus three dimension settings. ParameterKeys covers bar,
 * boundary segment, distribution, tablet, section and stirrup parameters. Both classes hold only
 * constants.
 */
namespace DescriptionNames
{
	/// <summary>
	/// Unlike ParameterKeys, this class is not static, but an instance carries no data because
	/// every member is a const. Keys are grouped by the segment after the prefix: OBJ, ATT and PAR.
	/// </summary>
	internal class DescriptionKeys
	{
		/// <summary>
		/// Each literal is compiled into every place that uses it, so a changed value reaches only
		/// code that is rebuilt.
		/// </summary>
		internal const string ObjDescShapeKey = "RBCR_OBJ_DESC_SHAPE";
		internal const string ObjDescReinViewKey = "RBCR_OBJ_DESC_REIN_VIEW";
		internal const string ObjDescSchemeKey = "RBCR_OBJ_DESC_SCHEM";
		/// <summary>
		/// Keys with the SELROZO prefix belong to a different group from the RBCR keys and are kept as
		/// given.
		/// </summary>
		internal const string ObjSymbolStyleSectionKey = "SELROZO_OBJ_SYMBOL_STYLE_SECTION";
		internal const string ObjSymbolStyleSectionMarkKey = "SELROZO_OBJ_SYMBOL_STYLE_SECTION_MARK";
		internal const string AttDescPosKey = "RBCR_ATT_DESC_POS";
		internal const string AttDescTextKey = "RBCR_ATT_DESC_TEXT";
		internal const string AttDescDTextKey = "RBCR_ATT_DESC_DTEXT";
		internal const string AttDescLineKey = "RBCR_ATT_DESC_LINE";
		internal const string AttDescShapeKey = "RBCR_ATT_DESC_SHAPE";
		internal const string AttDescSwitchKey = "RBCR_ATT_DESC_SWITCH";
		internal const string AttDescJLineKey = "RBCR_ATT_DESC_JLINE";
		internal const string AttDescALenKey = "RBCR_ATT_DESC_ALEN";
		internal const string AttDescElemKey = "RBCR_ATT_DESC_ELEM";
		internal const string AttStyleKey = "RBCR_ATT_STYLE";
		internal const string AttSectionDescTextKey = "SELROZO_ATT_SECTION_DESC_TEXT";
		internal const string AttSectionMarkTextKey = "SELROZO_ATT_SECTION_MARK_TEXT";
		internal const string AttSectionMarkStyleKey = "SELROZO_ATT_SECTION_MARK_STYLE";
		/// <summary>
		/// The PAR description keys cover shape, sizes, positions, switches and distances;
		/// HaveRDist and RDist form a flag and value pair.
		/// </summary>
		internal const string ParDescShapeKey = "RBCR_PAR_DESC_SHP";
		internal const string ParDescSizeKey = "RBCR_PAR_DESC_SIZ";
		internal const string ParDescPosKey = "RBCR_PAR_DESC_POS";
		internal const string ParDescNPosKey = "RBCR_PAR_DESC_NPOS";
		internal const string ParDescNSizeKey = "RBCR_PAR_DESC_NSIZ";
		internal const string ParDescSidePosKey = "RBCR_PAR_DESC_SIDEPOS";
		internal const string ParDescESizeKey = "RBCR_PAR_DESC_ESIZ";
		internal const string ParDescTextSizeKey = "RBCR_PAR_DESC_TXT_SIZ";
		internal const string ParDescAddSizesKey = "RBCR_PAR_DESC_ADDSIZES";
		internal const string ParDescSwitchKey = "RBCR_PAR_DESC_SWITCH";
		internal const string ParDescMSize1Key = "RBCR_PAR_DESC_MSIZ1";
		internal const string ParDescMSize2Key = "RBCR_PAR_DESC_MSIZ2";
		internal const string ParDescHaveRDistKey = "RBCR_PAR_DESC_HAVE_RDIST";
		internal const string ParDescRDistKey = "RBCR_PAR_DESC_RDIST";
		/// <summary>
		/// Has the same text as ParameterKeys.ParObjectData, so both constants name one key and
		/// must change together.
		/// </summary>
		internal const string ParObjectDataKey = "RBCR_PAR_OBJECTDATA";
		internal const string ParDescTemplateKey = "RBCR_PAR_DESC_TEMPLATE";
		internal const string ParSizeKey = "SELROZO_PAR_SIZE";
		/// <summary>
		/// These three keys carry no prefix, unlike every other key in either class.
		/// </summary>
		internal const string DimTextKey = "DIMTXT";
		internal const string DimGapKey = "DIMGAP";
		internal const string DimExoKey = "DIMEXO";
	}
}

namespace ParameterNames
{
	/// <summary>
	/// Being static, this class cannot be instantiated and holds only const keys.
	/// </summary>
	internal static class ParameterKeys
	{
		internal const string ParLong = "RBCR_PAR_LONG";
		internal const string ParLongLong = "RBCR_PAR_LONG_LONG";
		internal const string ParBarType = "RBCR_PAR_BAR_TYPE";
		internal const string ParBarEType = "RBCR_PAR_BAR_ETYP";
		internal const string ParBarCov = "RBCR_PAR_BAR_COV";
		internal const string ParBarCount = "RBCR_PAR_BAR_COUNT";
		internal const string ParBarIsContinuous = "RBCR_PAR_BAR_ISCONTINOUS";
		internal const string ParBarSpace = "RBCR_PAR_BAR_SPACE";
		internal const string ParClass = "RBCR_PAR_CLASS";
		internal const string ParDiameter = "RBCR_PAR_DIAMETER";
		internal const string ParDiameterReal = "RBCR_PAR_DIAMETER_REAL";
		internal const string ParBarLap = "RBCR_PAR_BAR_LAP";
		internal const string ParLength = "RBCR_PAR_LENGTH";
		/// <summary>
		/// The boundary segment keys cover a cover, a node cover, a type and up to three defining
		/// points.
		/// </summary>
		internal const string ParBoundarySegmentCover = "RBCR_PAR_BOUNDARYSEGMENT_COVER";
		internal const string ParBoundarySegmentNodeCover = "RBCR_PAR_BOUNDARYSEGMENT_NODECOVER";
		internal const string ParBoundarySegmentType = "RBCR_PAR_BOUNDARYSEGMENT_TYPE";
		internal const string ParBoundarySegmentFirstPoint = "RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT";
		internal const string ParBoundarySegmentCurveSecondPoint = "RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT";
		internal const string ParBoundarySegmentCircleThirdPoint = "RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT";
		/// <summary>
		/// Hook keys come in pairs, A1/A2 and L1/L2, one for each end.
		/// </summary>
		internal const string ParBarHookA1 = "RBCR_PAR_BAR_HOOKA1";
		internal const string ParBarHookA2 = "RBCR_PAR_BAR_HOOKA2";
		internal const string ParBarHookL1 = "RBCR_PAR_BAR_HOOKL1";
		internal const string ParBarHookL2 = "RBCR_PAR_BAR_HOOKL2";
		internal const string ParBarAlpha = "RBCR_PAR_BAR_ALPHA";
		internal const string ParPointPoint = "RBCR_PAR_POINT_POINT";
		internal const string ParHardpointerLong = "RBCR_PAR_HARDPOINTER_LONG";
		internal const string ParEntityRepresentationName = "RBCR_PAR_ENTITY_REPREZENTATION_NAME";
		/// <summary>
		/// The distribution keys cover a point, a bar count, a spacing, two offsets and an As
		/// value.
		/// </summary>
		internal const string ParDistrPoint = "RBCR_PAR_DISTR_POINT";
		internal const string ParDistrBarNum = "RBCR_PAR_DISTR_BARNUM";
		internal const string ParDistrSpace = "RBCR_PAR_DISTR_SPACE";
		internal const string ParDistrOff1 = "RBCR_PAR_DISTR_OFF1";
		internal const string ParDistrOff2 = "RBCR_PAR_DISTR_OFF2";
		internal const string ParDistrAs = "RBCR_PAR_DISTR_AS";
		internal const string ParZonePoint = "RBCR_PAR_ZONEPOINT";
		internal const string ParRollStep = "RBCR_PAR_ROLLSTEP";
		internal const string ParDoubleDouble = "RBCR_PAR_DOUBLE_DOUBLE";
		/// <summary>
		/// Tablet flags pair with value keys for position, number, space and comment. The diameter,
		/// length, steel type and shape flags have no value key here, and CountPosition has no
		/// flag.
		/// </summary>
		internal const string ParBarTabletHavePosition = "RBCR_PAR_BARTABLET_HAVEPOSITION";
		internal const string ParBarTabletPosition = "RBCR_PAR_BARTABLET_POSITION";
		internal const string ParBarTabletCountPosition = "RBCR_PAR_BARTABLET_COUNTPOSITION";
		internal const string ParBarTabletHaveNumber = "RBCR_PAR_BARTABLET_HAVENUMBER";
		internal const string ParBarTabletNumber = "RBCR_PAR_BARTABLET_NUMBER";
		internal const string ParBarTabletHaveSpace = "RBCR_PAR_BARTABLET_HAVESPACE";
		internal const string ParBarTabletSpace = "RBCR_PAR_BARTABLET_SPACE";
		internal const string ParBarTabletHaveDiameter = "RBCR_PAR_BARTABLET_HAVEDIAMETER";
		internal const string ParBarTabletHaveLength = "RBCR_PAR_BARTABLET_HAVELENGTH";
		internal const string ParBarTabletHaveSteelType = "RBCR_PAR_BARTABLET_HAVESTEELTYPE";
		internal const string ParBarTabletHaveShape = "RBCR_PAR_BARTABLET_HAVESHAPE";
		internal const string ParBarTabletHaveComment = "RBCR_PAR_BARTABLET_HAVECOMMENT";
		internal const string ParBarTabletComment = "RBCR_PAR_BARTABLET_COMMENT";
		internal const string ParTabletAngle = "RBCR_PAR_TABLETANGLE";
		internal const string ParDescPosition = "RBCR_PAR_DESCPOSITION";
		internal const string ParPosFirstMaxFree = "RBCR_PAR_POS_FIRST_MAX_FREE";
		internal const string ParVecEnum = "RBCR_PAR_VEC_ENUM";
		internal const string ParBarLengthAve = "RBCR_PAR_BAR_LENGTH_AVE";
		/// <summary>
		/// Shares its text with DescriptionKeys.ParObjectDataKey.
		/// </summary>
		internal const string ParObjectData = "RBCR_PAR_OBJECTDATA";
		internal const string ParOrigin = "RBCR_PAR_ORIGIN";
		internal const string ParTableDrawLocal = "RBCR_PAR_TABLEDRAW_LOCAL";
		internal const string ParTableDrawList = "RBCR_PAR_TABLEDRAW_LIST";
		internal const string ParAngle = "RBCR_PAR_ANGLE";
		internal const string ParName = "RBCR_PAR_NAME";
		internal const string ParMultiplier = "RBCR_PAR_MULTIPLIER";
		internal const string ParIsPrincipal = "RBCR_PAR_ISPRINCIPAL";
		internal const string ParLayerName = "RBCR_PAR_LAYER_NAME";
		internal const string ParLevel = "RBCR_PAR_LEVEL";
		internal const string ParOffset = "RBCR_PAR_OFFSET";
		/// <summary>
		/// The section keys give a diameter, a width and a height, and the stirrup keys below give
		/// an id, a spacing and a type.
		/// </summary>
		internal const string ParSectionDiam = "RBCR_PAR_SECTION_DIAM";
		internal const string ParSectionWidth = "RBCR_PAR_SECTION_WIDTH";
		internal const string ParSectionHeight = "RBCR_PAR_SECTION_HEIGHT";
		internal const string ParBarId = "RBCR_PAR_BAR_ID";
		internal const string ParStirrupId = "RBCR_PAR_STIRRUP_ID";
		internal const string ParStirrupSpace = "RBCR_PAR_STIRRUP_SPACE";
		internal const string ParStirrupType = "RBCR_PAR_STIRRUP_TYPE";
		internal const string ParCount = "RBCR_PAR_COUNT";
		internal const string ParComment = "RBCR_PAR_COMMENT";
	}
}
