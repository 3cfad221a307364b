namespace DrasaRex
{
    public enum eRbCSEditorType
    {
        RbCS_ET_Basic = 0,
    }
}
