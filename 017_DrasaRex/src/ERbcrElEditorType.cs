namespace DrasaRex
{
    public enum ERbcrElEditorType
    {
        EET_DEFAULT = 0,
        /// <summary>
        /// Sentinel count; EET_DEFAULT is the only real value.
        /// </summary>
        EET_MAX = 1,
    }
}
