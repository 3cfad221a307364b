/*
 * Enumerates element kinds. The values do not follow declaration order: I_FET_T6 is 1 and I_FET_T3
 * is 3.
 */
namespace RobotOM
{
  public enum IRobotFiniteElementType : int
  {
    I_FET_T3 = 3,
    I_FET_Q4 = 4,
    I_FET_T6 = 1,
    I_FET_Q8 = 2,
    I_FET_VOL_B8 = 5,
    I_FET_VOL_T4 = 6,
    I_FET_VOL_W6 = 7,
    I_FET_VOL_B20 = 8,
    I_FET_VOL_T10 = 9,
    I_FET_VOL_W15 = 10,
  }
}
