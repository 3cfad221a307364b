/*
 * Shared enums: how a fold diameter is given (MM or NxFi), eight sides numbered clockwise from TOP
 * at 1 with NULL at 0, and units grouped as lengths 1 to 6, areas 7 to 11 and masses 12 to 15.
 */
namespace Rcad.Common
{
    /// <summary>
    /// способ задания диаметра загиба
    /// </summary>
    public enum EFoldDiam
    {
        MM = 0,
        NxFi = 1
    }

    /// <summary>
    /// сторона
    /// </summary>
    public enum ESide
    {
        NULL = 0,
        TOP = 1,
        TOP_RIGHT = 2,
        RIGHT = 3,
        BOTTOM_RIGHT = 4,
        BOTTOM = 5,
        BOTTOM_LEFT = 6,
        LEFT = 7,
        TOP_LEFT = 8
    }

    /// <summary>
    /// единицы измерения
    /// </summary>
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
        USTONS = 15
    }
}
