namespace DrasaRex
{
    public enum eRbCSObjectType
    {
    }
}
