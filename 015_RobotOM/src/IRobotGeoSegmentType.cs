/*
 * I_GST_NONE is 0, so it is the default of an uninitialized segment type.
 */
namespace RobotOM
{
  public enum IRobotGeoSegmentType : int
  {
    I_GST_NONE = 0,
    I_GST_LINE = 1,
    I_GST_ARC = 2,
  }
}
