namespace DrasaRex
{
    public enum ERbcrOpenOption
    {
        RBCR_OPN_FOR_READ = 0,
        RBCR_OPN_FOR_WRITE = 1,
    }
}
