/*
 * Keys for the column geometry's Dim indexer. They start at 1, so the default zero of this enum
 * names no member.
 */
namespace RobotOM
{
    public enum IRConcrColumnDimensionType : int
    {
        I_CCD_COLUMN_DIM_HSP = 1,
        I_CCD_COLUMN_DIM_HSD = 2,
        I_CCD_COLUMN_DIM_EPD = 3,
        I_CCD_COLUMN_DIM_A = 4,
        I_CCD_COLUMN_DIM_B = 5,
        I_CCD_COLUMN_DIM_C = 6,
        I_CCD_COLUMN_DIM_H1 = 7,
        I_CCD_COLUMN_DIM_L1 = 8,
        I_CCD_COLUMN_DIM_H2 = 9,
        I_CCD_COLUMN_DIM_L2 = 10,
        I_CCD_COLUMN_DIM_N = 11,
        I_CCD_COLUMN_DIM_DE = 12,
        /// <summary>
        /// HSP_X shares value 1 with HSP, so the two are interchangeable, and ToString on 1 may
        /// return either name.
        /// </summary>
        I_CCD_COLUMN_DIM_HSP_X = 1,
        I_CCD_COLUMN_DIM_HSP_Y = 13
    }
}
