/*
 * Close, OK or Check, passed to the OnCanClose overload of IREXExtension.
 */
namespace REX.Common
{
    public enum REXCanCloseType
    {
        Close = 0,
        OK = 1,
        Check = 2,
    }
}
