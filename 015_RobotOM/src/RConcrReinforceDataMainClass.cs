/*
 * Binds to a COM reinforcement object under its own GUID; its only members get and set a main
 * direction as a kind plus x, y and z.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  [System.Runtime.InteropServices.Guid("42391DAC-578C-4DF8-9FA5-3161F5CF9979")]
  public class RConcrReinforceDataMainClass : IRConcrReinforceDataMain, RConcrReinforceDataMain
  {
    /// <summary>
    /// The returned IRConcrReinforceDirection and the three out doubles come together from one COM
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    public virtual extern IRConcrReinforceDirection GetMainDirection([System.Runtime.InteropServices.Out] out double _x, [System.Runtime.InteropServices.Out] out double _y, [System.Runtime.InteropServices.Out] out double _z);

    /// <summary>
    /// Argument order mirrors GetMainDirection: the kind first, then x, y and z.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743824)]
    public virtual extern void SetMainDirection([System.Runtime.InteropServices.In] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.In] double _x, [System.Runtime.InteropServices.In] double _y, [System.Runtime.InteropServices.In] double _z);
  }
}
