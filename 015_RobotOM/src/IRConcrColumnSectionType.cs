/*
 * Section shapes for the column geometry's Section property, numbered 1 to 8, so the default zero
 * is not a named shape.
 */
namespace RobotOM
{
    public enum IRConcrColumnSectionType : int
    {
        I_CCT_COLUMN_SEC_R = 1,
        I_CCT_COLUMN_SEC_L = 2,
        I_CCT_COLUMN_SEC_TC = 3,
        I_CCT_COLUMN_SEC_Z = 4,
        I_CCT_COLUMN_SEC_P = 5,
        I_CCT_COLUMN_SEC_C36 = 6,
        I_CCT_COLUMN_SEC_C18 = 7,
        I_CCT_COLUMN_SEC_C90 = 8
    }
}
