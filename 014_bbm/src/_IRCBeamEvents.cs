/*
 * Declares the IDispatch-only event interface a beam raises on when geometry, loads, reinforcement
 * or results change. The server fires these by DispIds 1 to 4, so the ids must stay as declared.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  [Guid("2DC33D8F-6BC8-4345-B19B-E5305EDC4723")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible)]
  [ComImport()]
  public interface _IRCBeamEvents {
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
