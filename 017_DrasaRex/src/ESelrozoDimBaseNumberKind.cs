namespace DrasaRex
{
    public enum ESelrozoDimBaseNumberKind
    {
        selrozoDimBaseNumeric = 0,
        selrozoDimBaseLetter = 1,
        selrozoDimBaseCombine = 2,
    }
}
