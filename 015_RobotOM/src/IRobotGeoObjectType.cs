/*
 * The values are sparse (0, 1, 2, 4, 7, 100), so they cannot serve as array indexes.
 */
namespace RobotOM
{
  public enum IRobotGeoObjectType : int
  {
    I_GOT_NONE = 0,
    I_GOT_POLYLINE = 1,
    I_GOT_CONTOUR = 2,
    I_GOT_ARC = 4,
    I_GOT_CIRCLE = 7,
    I_GOT_INTERSECTION = 100,
  }
}
