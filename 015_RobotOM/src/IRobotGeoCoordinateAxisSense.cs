/*
 * Each minus value is the negation of its plus value, for example -1 and 1.
 */
namespace RobotOM
{
  public enum IRobotGeoCoordinateAxisSense : int
  {
    I_GCAS_OX_PLUS = 1,
    I_GCAS_OY_PLUS = 2,
    I_GCAS_OZ_PLUS = 3,
    I_GCAS_OX_MINUS = -1,
    I_GCAS_OY_MINUS = -2,
    I_GCAS_OZ_MINUS = -3,
  }
}
