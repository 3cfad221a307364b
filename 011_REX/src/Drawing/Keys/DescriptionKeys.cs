/*
 * Defines string constants used as keys, named in three families: object descriptions (OBJ), their
 * attributes (ATT) and their parameters (PAR). All members are const, so the literal text is
 * compiled into each place that uses it, and changing a value changes the key everywhere at once.
 */
namespace Drawing.Keys
{
    /// <summary>
    /// English: Constants for object descriptions, attributes, and parameters
    /// Hungarian: Konstansok obyektum leírókhoz, attribútumhoz és paraméterekhez
    /// </summary>
    internal class DescriptionKeys
    {
        /// <summary>
        /// These three object keys share the RBCR_OBJ_DESC_ prefix and differ only in the final
        /// segment.
        /// </summary>
        internal const string ObjDescShape = "RBCR_OBJ_DESC_SHAPE";
        internal const string ObjDescReinView = "RBCR_OBJ_DESC_REIN_VIEW";
        internal const string ObjDescSchem = "RBCR_OBJ_DESC_SCHEM";
        /// <summary>
        /// The section symbol keys use the SELROZO prefix, not RBCR, so prefixes are not uniform
        /// across the list and must not be derived from one another.
        /// </summary>
        internal const string ObjSymbolStyleSection = "SELROZO_OBJ_SYMBOL_STYLE_SECTION";
        /// <summary>
        /// This key is the section key plus a _MARK suffix, so a prefix match on
        /// ObjSymbolStyleSection would also match this key.
        /// </summary>
        internal const string ObjSymbolStyleSectionMark = "SELROZO_OBJ_SYMBOL_STYLE_SECTION_MARK";
        /// <summary>
        /// Attribute keys begin here; most use RBCR_ATT_, but the three section keys below use
        /// SELROZO_ATT_.
        /// </summary>
        internal const string AttDescPos = "RBCR_ATT_DESC_POS";
        internal const string AttDescText = "RBCR_ATT_DESC_TEXT";
        internal const string AttDescDtext = "RBCR_ATT_DESC_DTEXT";
        internal const string AttDescLine = "RBCR_ATT_DESC_LINE";
        internal const string AttDescShape = "RBCR_ATT_DESC_SHAPE";
        internal const string AttDescSwitch = "RBCR_ATT_DESC_SWITCH";
        internal const string AttDescJline = "RBCR_ATT_DESC_JLINE";
        internal const string AttDescAlen = "RBCR_ATT_DESC_ALEN";
        internal const string AttDescElem = "RBCR_ATT_DESC_ELEM";
        internal const string AttStyle = "RBCR_ATT_STYLE";
        internal const string AttSectionDescText = "SELROZO_ATT_SECTION_DESC_TEXT";
        internal const string AttSectionMarkText = "SELROZO_ATT_SECTION_MARK_TEXT";
        internal const string AttSectionMarkStyle = "SELROZO_ATT_SECTION_MARK_STYLE";
        /// <summary>
        /// Parameter keys begin here; most use RBCR_PAR_DESC_, but ParObjectData has no DESC
        /// segment and ParSize uses SELROZO_PAR_.
        /// </summary>
        internal const string ParDescShp = "RBCR_PAR_DESC_SHP";
        internal const string ParDescSiz = "RBCR_PAR_DESC_SIZ";
        internal const string ParDescPos = "RBCR_PAR_DESC_POS";
        internal const string ParDescNpos = "RBCR_PAR_DESC_NPOS";
        internal const string ParDescNsiz = "RBCR_PAR_DESC_NSIZ";
        internal const string ParDescSidePos = "RBCR_PAR_DESC_SIDEPOS";
        internal const string ParDescEsiz = "RBCR_PAR_DESC_ESIZ";
        internal const string ParDescTxtSiz = "RBCR_PAR_DESC_TXT_SIZ";
        internal const string ParDescAddSizes = "RBCR_PAR_DESC_ADDSIZES";
        /// <summary>
        /// This key ends in the same SWITCH segment as AttDescSwitch; only the PAR or ATT segment
        /// tells the two keys apart.
        /// </summary>
        internal const string ParDescSwitch = "RBCR_PAR_DESC_SWITCH";
        internal const string ParDescMsiz1 = "RBCR_PAR_DESC_MSIZ1";
        internal const string ParDescMsiz2 = "RBCR_PAR_DESC_MSIZ2";
        internal const string ParDescHaveRdist = "RBCR_PAR_DESC_HAVE_RDIST";
        internal const string ParDescRdist = "RBCR_PAR_DESC_RDIST";
        internal const string ParObjectData = "RBCR_PAR_OBJECTDATA";
        internal const string ParDescTemplate = "RBCR_PAR_DESC_TEMPLATE";
        internal const string ParSize = "SELROZO_PAR_SIZE";
        /// <summary>
        /// Unlike every other constant in this class, these last three keys have no RBCR or SELROZO
        /// prefix.
        /// </summary>
        internal const string DimTxt = "DIMTXT";
        internal const string DimGap = "DIMGAP";
        internal const string DimExo = "DIMEXO";
    }
}
