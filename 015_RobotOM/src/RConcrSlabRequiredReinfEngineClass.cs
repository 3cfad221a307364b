/*
 * Wraps a COM slab engine with one Calculate call returning a bool, and it also raises the COM
 * events named in ComSourceInterfaces, which managed code subscribes to through the _Event
 * interface.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  [System.Runtime.InteropServices.Guid("9F76F36A-B15D-4645-B01C-E946288CBEE3")]
  [System.Runtime.InteropServices.ComSourceInterfaces("RobotOM._IRConcrSlabRequiredReinfEngineEvents\0\0")]
  public class RConcrSlabRequiredReinfEngineClass : IRConcrSlabRequiredReinfEngine, RConcrSlabRequiredReinfEngine, _IRConcrSlabRequiredReinfEngineEvents_Event
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743809)]
    public virtual extern bool Calculate();
  }
}
