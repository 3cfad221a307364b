/*
 * Two shapes, RECTANGULAR at 0 or ROUND at 1, whereas TypeShape has four.
 */
namespace REX.DReinfSlabOpening
{
    public enum eSlabOpeningShape
    {
        RECTANGULAR = 0,
        ROUND = 1,
    }
}
