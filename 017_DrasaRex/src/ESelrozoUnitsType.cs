/*
 * Unit kinds run from 0 to 9, and values 1, 2, 3, 4, 6 and 7 each have several names. For example,
 * UT_COVER, UT_HOLEDIM and UT_SANGLE are all 3, so one switch cannot list two of them as separate
 * cases.
 */
namespace DrasaRex
{
    public enum ESelrozoUnitsType
    {
        UT_NONE = 0,
        UT_LENGTH = 1,
        UT_DIAM = 2,
        UT_CROSSDIM = 2,
        UT_COVER = 3,
        UT_HOLEDIM = 3,
        UT_SANGLE = 3,
        UT_ANGLE = 4,
        UT_VOLUME = 4,
        UT_SURF = 5,
        UT_SPACE = 6,
        UT_XMASS = 6,
        UT_MASS = 7,
        UT_XANGLE = 7,
        UT_LENFIX = 8,
        UT_USERDEF = 9,
        // Names the parts use for the values above.
        SELROZO_UNIT_TYPE_LENGTH_Coord_X = UT_LENGTH,
    }
}
