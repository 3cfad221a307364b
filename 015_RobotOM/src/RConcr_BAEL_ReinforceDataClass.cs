/*
 * Wraps the COM reinforcement-data object with this GUID; like the other such classes here, it
 * carries only the GetMainDirection and SetMainDirection pair, each forwarded through COM interop.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  [System.Runtime.InteropServices.Guid("086753D3-54C6-11D4-B842-0050DA76755E")]
  public class RConcr_BAEL_ReinforceDataClass : IRConcr_BAEL_ReinforceData, RConcr_BAEL_ReinforceData
  {
    /// <summary>
    /// One COM call yields both the direction kind and the three components.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    public virtual extern IRConcrReinforceDirection GetMainDirection([System.Runtime.InteropServices.Out] out double _x, [System.Runtime.InteropServices.Out] out double _y, [System.Runtime.InteropServices.Out] out double _z);

    /// <summary>
    /// Accepts the kind and components in the order GetMainDirection returns them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743824)]
    public virtual extern void SetMainDirection([System.Runtime.InteropServices.In] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.In] double _x, [System.Runtime.InteropServices.In] double _y, [System.Runtime.InteropServices.In] double _z);
  }
}
