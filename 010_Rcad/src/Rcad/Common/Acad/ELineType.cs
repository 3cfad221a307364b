/*
 * Line types numbered 0 to 3, with CONTINUOUS at 0 and ByLayer last.
 */
namespace Rcad.Common.Acad
{
    public enum ELineType
    {
        CONTINUOUS = 0,
        ACAD_ISO10W100 = 1,
        ACAD_ISO03W100 = 2,
        ByLayer = 3,
    }
}
