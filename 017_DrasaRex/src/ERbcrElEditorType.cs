namespace DrasaRex
{
    public enum ERbcrElEditorType
    {
        EET_DEFAULT = 0,
        /// <summary>
        /// Sentinel count; EET_DEFAULT is the only real value.
        /// </summary>
        EET_MAX = 1,
        // Names the parts use for the values above.
        ERbcrElEditorElement = EET_DEFAULT,
        RBCR_EDITOR_TYPE_NEW = EET_DEFAULT,
        RBCR_ELEDITOR_NONE = EET_DEFAULT,
    }
}
