/*
 * Wraps a COM engine with a single Calculate call that returns a bool; each call goes through COM
 * interop to the object for this GUID, and no state is kept here.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  [System.Runtime.InteropServices.Guid("E094338F-1815-434E-BD68-BD31F6BAC20A")]
  public class RConcrMemberRequiredReinfEngineClass : IRConcrMemberRequiredReinfEngine, RConcrMemberRequiredReinfEngine
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743809)]
    public virtual extern bool Calculate();
  }
}
