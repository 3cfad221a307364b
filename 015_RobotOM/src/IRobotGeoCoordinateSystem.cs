/*
 * I_GCS_LOCAL and I_GCS_LOCAL_AFTER_OFFSET share the value 1, so converting 1 to a string may
 * yield either name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  public enum IRobotGeoCoordinateSystem : int
  {
    I_GCS_GLOBAL = 0,
    /// <summary>
    /// TypeLibVar 0x40 marks this member as hidden in the type library.
    /// </summary>
    [TypeLibVar(0x40)]
    I_GCS_LOCAL = 1,
    I_GCS_LOCAL_AFTER_OFFSET = 1,
    I_GCS_LOCAL_ORIGINAL = 2,
  }
}
