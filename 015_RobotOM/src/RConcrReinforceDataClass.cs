/*
 * Exposes a COM reinforcement-data object that reads and writes a main direction as an
 * IRConcrReinforceDirection value plus three doubles, with each call forwarded through COM
 * interop.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("BF48F2C3-5180-11D4-B83E-0050DA76755E")]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  public class RConcrReinforceDataClass : IRConcrReinforceData2, RConcrReinforceData
  {
    /// <summary>
    /// The direction kind comes back as the return value, while the COM side fills _x, _y and _z.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    public virtual extern IRConcrReinforceDirection GetMainDirection([System.Runtime.InteropServices.Out] out double _x, [System.Runtime.InteropServices.Out] out double _y, [System.Runtime.InteropServices.Out] out double _z);

    /// <summary>
    /// Takes the same four values that GetMainDirection hands back, so a read result can be passed
    /// straight in.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743824)]
    public virtual extern void SetMainDirection([System.Runtime.InteropServices.In] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.In] double _x, [System.Runtime.InteropServices.In] double _y, [System.Runtime.InteropServices.In] double _z);
  }
}
