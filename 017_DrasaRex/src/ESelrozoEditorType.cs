namespace DrasaRex
{
    public enum ESelrozoEditorType
    {
        TET_DEFAULT = 0,
        /// <summary>
        /// Sentinel count; only the default type is real.
        /// </summary>
        TET_MAX = 1,
        // Names the parts use for the values above.
        selrozoEditorPick = TET_DEFAULT,
    }
}
