/*
 * NOT_SET is 0, followed by lengths at 1 to 6, areas at 7 to 11, and mass units at 12 to 15.
 */
namespace Rcad.Common
{
    public enum EUnit
    {
        NOT_SET = 0,
        MM = 1,
        CM = 2,
        DM = 3,
        M = 4,
        IN = 5,
        FT = 6,
        M2 = 7,
        CM2 = 8,
        MM2 = 9,
        IN2 = 10,
        FT2 = 11,
        KG = 12,
        T = 13,
        LB = 14,
        USTONS = 15,
    }
}
