/*
 * Object kinds run from 0 to 4, with TOT_MAX at 5, and TOT_NULL, at zero, is the default. Values 1
 * through 4 each carry one alias name.
 */
namespace DrasaRex
{
    public enum ESelrozoObjectType
    {
        TOT_NULL = 0,
        TOT_SYMBOL_AXIS = 1,
        TOT_SYMBOL_SECTION_DESC = 2,
        TOT_SYMBOL_SECTION_MARK = 3,
        TOT_SYMBOL_COTE = 4,
        TOT_MAX = 5,
        // Names the parts use for the values above.
        selrozoObjDimBase = TOT_SYMBOL_AXIS,
        selrozoObjReference = TOT_SYMBOL_SECTION_DESC,
        selrozoObjMark = TOT_SYMBOL_SECTION_MARK,
        selrozoObjCote = TOT_SYMBOL_COTE,
    }
}
