/*
 * I_GCA_NONE is 0, so an uninitialized axis field reads as no axis.
 */
namespace RobotOM
{
  public enum IRobotGeoCoordinateAxis : int
  {
    I_GCA_OX = 1,
    I_GCA_OY = 2,
    I_GCA_OZ = 3,
    I_GCA_NONE = 0,
  }
}
