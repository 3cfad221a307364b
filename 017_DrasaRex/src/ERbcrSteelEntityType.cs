/*
 * Steel entity kinds run from 0 to 6, with SENT_MAX at 7, and SENT_NULL, at zero, is the default.
 * The six aliases map one each onto values 1 through 6, so every value from 1 to 6 has exactly two
 * names.
 */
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
        SENT_MAX = 7,
        // Names the parts use for the values above.
        RBCR_ENTITY_TYPE_3DPROJECTION = SENT_SOLID,
        RBCR_ENTITY_TYPE_2DPROJECTION = SENT_VIEW,
        RBCR_ENTITY_TYPE_2DSECTION = SENT_SECTION,
        RBCR_SET_SECTION_DESCRIPTION = SENT_SECTION_DESC,
        RBCR_SET_PROFILE_STYLE = SENT_VIEW_DESC,
        RBCR_SET_PROFILE_MATERIAL = SENT_SECTION_MARK,
    }
}
