namespace DrasaRex
{
    public enum ERbcrElEditorKeyMode
    {
        RBCR_ELEDITOR_KEYMODE_URL = 1,
    }
}
