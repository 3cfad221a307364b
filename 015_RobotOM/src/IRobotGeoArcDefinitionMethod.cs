/*
 * I_GADM_CENTER_BEGIN_END is 0, so it is also the default of an uninitialized field.
 */
namespace RobotOM
{
  public enum IRobotGeoArcDefinitionMethod : int
  {
    I_GADM_CENTER_BEGIN_END = 0,
    I_GADM_BEGIN_MIDDLE_END = 1,
  }
}
