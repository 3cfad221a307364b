/*
 * Alignment codes run from 0 to 14 without gaps but are declared alphabetically, not in value
 * order. selrozo_acAlignmentLeft, at 0, is the default. SELROZO_A_MIDDLECENTER shares 10 with
 * selrozo_acAlignmentMiddleCenter, so casting 10 may print either name.
 */
namespace DrasaRex
{
    public enum ESelrozoAcAlignment
    {
        selrozo_acAlignmentAligned = 3,
        selrozo_acAlignmentBottomCenter = 13,
        selrozo_acAlignmentBottomLeft = 12,
        selrozo_acAlignmentBottomRight = 14,
        selrozo_acAlignmentCenter = 1,
        selrozo_acAlignmentFit = 5,
        selrozo_acAlignmentLeft = 0,
        selrozo_acAlignmentMiddle = 4,
        selrozo_acAlignmentMiddleCenter = 10,
        selrozo_acAlignmentMiddleLeft = 9,
        selrozo_acAlignmentMiddleRight = 11,
        selrozo_acAlignmentRight = 2,
        selrozo_acAlignmentTopCenter = 7,
        selrozo_acAlignmentTopLeft = 6,
        selrozo_acAlignmentTopRight = 8,
        // Names the parts use for the values above.
        SELROZO_A_MIDDLECENTER = selrozo_acAlignmentMiddleCenter,
    }
}
