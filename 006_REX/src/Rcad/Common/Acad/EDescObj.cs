/*
 * Public enum of six description object kinds, numbered 0 to 5.
 */
namespace Rcad.Common.Acad
{
    public enum EDescObj
    {
        BAR = 0,
        ROUNDBAR = 1,
        POINTDISTRIBUTION = 2,
        VIEWDISTRIBUTION = 3,
        VERTICALDISTRIBUTION = 4,
        STEELSECTION = 5
    }
}
