/*
 * Declares the IDispatch-only event interface a continuous footing raises on when geometry, loads,
 * reinforcement or results change. The server fires them by DispIds 1 to 4, so those ids must not
 * change.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  [Guid("A3ADABBE-7894-4276-96B4-96F7A909FCD1")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible)]
  [ComImport()]
  public interface _IRCContinuousFootingEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GeometryModified();
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadsModified();
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReinforcementModified();
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ResultsModified();
  }
}
