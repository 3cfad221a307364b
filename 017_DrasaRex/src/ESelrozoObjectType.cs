namespace DrasaRex
{
    public enum ESelrozoObjectType
    {
        TOT_NULL = 0,
        TOT_SYMBOL_AXIS = 1,
        TOT_SYMBOL_SECTION_DESC = 2,
        TOT_SYMBOL_SECTION_MARK = 3,
        TOT_SYMBOL_COTE = 4,
        /// <summary>
        /// Sentinel count, not a symbol kind.
        /// </summary>
        TOT_MAX = 5,
    }
}
