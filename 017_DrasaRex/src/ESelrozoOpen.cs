namespace DrasaRex
{
    public enum ESelrozoOpen
    {
        selrozoOpenForRead = 0,
        selrozoOpenForUpdate = 1,
    }
}
