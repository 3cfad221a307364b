/*
 * Entity kinds run from 0 to 4. EENT_NULL is zero and so the default, and EENT_MAX is one past the
 * last.
 */
namespace DrasaRex
{
    public enum ERbcrElEntityType
    {
        EENT_NULL = 0,
        EENT_SOLID = 1,
        EENT_VIEW = 2,
        EENT_SECTION = 3,
        EENT_SECTION_MARK = 4,
        EENT_MAX = 5,
    }
}
