/*
 * Editor kinds use the values 0 to 3, and ET_MAX, at 4, is one past the last. Seven aliases equal
 * ET_DEFAULT and one equals ET_WITHOUT_ENTITY, so ToString on such a value may return any of its
 * names.
 */
namespace DrasaRex
{
    public enum ERbcrEditorType
    {
        ET_DEFAULT = 0,
        ET_VAR_LIN = 1,
        ET_WITHOUT_ENTITY = 2,
        ET_MULTI_TAB = 3,
        ET_MAX = 4,
        // Names the parts use for the values above.
        rbcr_ET_RE = ET_DEFAULT,
        RbcrEtRegular = ET_DEFAULT,
        RbcrEditorCreateOnly = ET_DEFAULT,
        RBCR_EDT_FREE = ET_DEFAULT,
        RbcrInstanceSDbEditorType = ET_DEFAULT,
        rbcrEtOneManual = ET_DEFAULT,
        rbcrEditorPick = ET_DEFAULT,
        RBCR_EDITOR_TEMP = ET_WITHOUT_ENTITY,
    }
}
