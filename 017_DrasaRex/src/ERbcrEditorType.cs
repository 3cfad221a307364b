namespace DrasaRex
{
    /// <summary>
    /// The values are sent across COM as plain integers, so renumbering a member changes what the
    /// server receives.
    /// </summary>
    public enum ERbcrEditorType
    {
        ET_DEFAULT = 0,
        ET_VAR_LIN = 1,
        ET_WITHOUT_ENTITY = 2,
        ET_MULTI_TAB = 3,
        /// <summary>
        /// Sentinel one past the last real editor type, not an editor kind.
        /// </summary>
        ET_MAX = 4,
    }
}
