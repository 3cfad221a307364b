namespace DrasaRex
{
    public enum ERbcrSteelEntityType
    {
        SENT_NULL = 0,
        SENT_SOLID = 1,
        SENT_VIEW = 2,
        SENT_SECTION = 3,
        SENT_SECTION_MARK = 4,
        SENT_VIEW_DESC = 5,
        SENT_SECTION_DESC = 6,
        /// <summary>
        /// Sentinel count, not an entity kind.
        /// </summary>
        SENT_MAX = 7,
    }
}
