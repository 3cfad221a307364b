/*
 * Binds the creatable COM class for footing geometry. Its only call, UpdateInternalGeometryData,
 * keeps DispId 9 to match the interface it implements.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("A4B79516-4CC0-4232-9924-97DADFA8FCD2")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  public class RCContinuousFootingGeometryClass : IRCContinuousFootingGeometry, RCContinuousFootingGeometry {
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void UpdateInternalGeometryData();
  }
}
