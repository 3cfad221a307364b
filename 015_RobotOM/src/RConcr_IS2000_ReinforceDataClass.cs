/*
 * Creates and calls the COM reinforcement-data class with this GUID; its members mirror the
 * main-direction pair of the other reinforcement-data classes.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("7DE039EC-8A80-452F-B8AA-6A12031BD980")]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  public class RConcr_IS2000_ReinforceDataClass : IRConcr_IS2000_ReinforceData, RConcr_IS2000_ReinforceData
  {
    /// <summary>
    /// The kind is the return value, and _x, _y and _z come from the COM side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    public virtual extern IRConcrReinforceDirection GetMainDirection([System.Runtime.InteropServices.Out] out double _x, [System.Runtime.InteropServices.Out] out double _y, [System.Runtime.InteropServices.Out] out double _z);

    /// <summary>
    /// Input mirror of GetMainDirection, so a value read from one instance can be written to
    /// another unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743824)]
    public virtual extern void SetMainDirection([System.Runtime.InteropServices.In] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.In] double _x, [System.Runtime.InteropServices.In] double _y, [System.Runtime.InteropServices.In] double _z);
  }
}
