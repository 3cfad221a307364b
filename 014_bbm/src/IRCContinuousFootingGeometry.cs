/*
 * Declares a dual COM interface with a single call, UpdateInternalGeometryData, which is
 * dispatched by DispId 9 to the geometry object.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  [Guid("9AD42150-7003-4890-A814-7BECCFE467D3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
  [ComImport()]
  public interface IRCContinuousFootingGeometry {
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void UpdateInternalGeometryData();
  }
}
