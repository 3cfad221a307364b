/*
 * Public enum of three close kinds, numbered 0 to 2.
 */
namespace REX.Common
{
    public enum REXCanCloseType
    {
        Close = 0,
        OK = 1,
        Check = 2
    }
}
