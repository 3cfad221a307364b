namespace DrasaRex
{
    public enum ERbcrEditModes
    {
        RBCR_EDIT_MODE_CURRENT = 1,
    }
}
