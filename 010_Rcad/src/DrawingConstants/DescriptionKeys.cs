/*
 * Holds the string keys used for slab-opening descriptions. They fall into three groups: Obj keys
 * for objects and symbol styles, Att keys for attributes and Par keys for parameters, plus three
 * dimension variable names. Because the members are const, the literals are copied into every use
 * site at compile time.
 */
namespace DrawingConstants
{
	internal class DescriptionKeys
	{
		internal const string ObjDescShape = "RBCR_OBJ_DESC_SHAPE";

		internal const string ObjDescReinView = "RBCR_OBJ_DESC_REIN_VIEW";

		/// <summary>
		/// The literal ends in "SCHEM", which is shorter than the member name.
		/// </summary>
		internal const string ObjDescSchema = "RBCR_OBJ_DESC_SCHEM";

		/// <summary>
		/// Section symbol and section mark keys use the SELROZO prefix, unlike the RBCR description
		/// keys.
		/// </summary>
		internal const string ObjSymbolStyleSection = "SELROZO_OBJ_SYMBOL_STYLE_SECTION";

		internal const string ObjSymbolStyleSectionMark = "SELROZO_OBJ_SYMBOL_STYLE_SECTION_MARK";

		internal const string AttDescPos = "RBCR_ATT_DESC_POS";

		internal const string AttDescText = "RBCR_ATT_DESC_TEXT";

		internal const string AttDescDText = "RBCR_ATT_DESC_DTEXT";

		internal const string AttDescLine = "RBCR_ATT_DESC_LINE";

		internal const string AttDescShape = "RBCR_ATT_DESC_SHAPE";

		internal const string AttDescSwitch = "RBCR_ATT_DESC_SWITCH";

		internal const string AttDescJLine = "RBCR_ATT_DESC_JLINE";

		internal const string AttDescALen = "RBCR_ATT_DESC_ALEN";

		internal const string AttDescElem = "RBCR_ATT_DESC_ELEM";

		internal const string AttStyle = "RBCR_ATT_STYLE";

		/// <summary>
		/// The section description and section mark attribute keys use the SELROZO prefix, like the
		/// section symbol keys.
		/// </summary>
		internal const string AttSectionDescText = "SELROZO_ATT_SECTION_DESC_TEXT";

		internal const string AttSectionMarkText = "SELROZO_ATT_SECTION_MARK_TEXT";

		internal const string AttSectionMarkStyle = "SELROZO_ATT_SECTION_MARK_STYLE";

		/// <summary>
		/// Several parameter literals abbreviate words that the member names spell out, such as SHP
		/// for Shape and SIZ for Size. Search by the literal, not by the name.
		/// </summary>
		internal const string ParDescShape = "RBCR_PAR_DESC_SHP";

		internal const string ParDescSize = "RBCR_PAR_DESC_SIZ";

		internal const string ParDescPos = "RBCR_PAR_DESC_POS";

		internal const string ParDescNPos = "RBCR_PAR_DESC_NPOS";

		internal const string ParDescNSize = "RBCR_PAR_DESC_NSIZ";

		internal const string ParDescSidePos = "RBCR_PAR_DESC_SIDEPOS";

		internal const string ParDescESize = "RBCR_PAR_DESC_ESIZ";

		internal const string ParDescTxtSize = "RBCR_PAR_DESC_TXT_SIZ";

		internal const string ParDescAddSizes = "RBCR_PAR_DESC_ADDSIZES";

		internal const string ParDescSwitch = "RBCR_PAR_DESC_SWITCH";

		/// <summary>
		/// MSize1 and MSize2 are two separate keys distinguished only by a trailing digit.
		/// </summary>
		internal const string ParDescMSize1 = "RBCR_PAR_DESC_MSIZ1";

		internal const string ParDescMSize2 = "RBCR_PAR_DESC_MSIZ2";

		/// <summary>
		/// HaveRDist and RDist are separate keys with different literals.
		/// </summary>
		internal const string ParDescHaveRDist = "RBCR_PAR_DESC_HAVE_RDIST";

		internal const string ParDescRDist = "RBCR_PAR_DESC_RDIST";

		internal const string ParObjectData = "RBCR_PAR_OBJECTDATA";

		internal const string ParDescTemplate = "RBCR_PAR_DESC_TEMPLATE";

		/// <summary>
		/// The only parameter key with the SELROZO prefix instead of RBCR.
		/// </summary>
		internal const string ParSize = "SELROZO_PAR_SIZE";

		/// <summary>
		/// These three are dimension variable names rather than RBCR or SELROZO keys.
		/// </summary>
		internal const string DimTxtVar = "DIMTXT";

		internal const string DimGapVar = "DIMGAP";

		internal const string DimExoVar = "DIMEXO";
	}
}
