/*
 * Exposes a COM reinforcement-data object through two extern members that get and set a main
 * direction, with no managed state of its own.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("BF48F2C9-5180-11D4-B83E-0050DA76755E")]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  public class RConcr_PN84_ReinforceDataClass : IRConcr_PN84_ReinforceData, RConcr_PN84_ReinforceData
  {
    /// <summary>
    /// The runtime forwards this call under dispatch id 1610743823 and fills the three out doubles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    public virtual extern IRConcrReinforceDirection GetMainDirection([System.Runtime.InteropServices.Out] out double _x, [System.Runtime.InteropServices.Out] out double _y, [System.Runtime.InteropServices.Out] out double _z);

    /// <summary>
    /// Takes the kind first, then x, y and z, matching what GetMainDirection returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743824)]
    public virtual extern void SetMainDirection([System.Runtime.InteropServices.In] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.In] double _x, [System.Runtime.InteropServices.In] double _y, [System.Runtime.InteropServices.In] double _z);
  }
}
