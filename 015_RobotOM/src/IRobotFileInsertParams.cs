/*
 * Declares a COM interface that holds a 3D insertion point and three rotation values. Each Set
 * call has a matching Get call that returns the same three numbers through out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  /// <summary>
  /// Members are declared in the order of the native vtable, so reordering or inserting them would
  /// send calls to the wrong native methods.
  /// </summary>
  [ComImport]
  [TypeLibType((short) 0x1040)]
  [Guid("C53C96F0-ECE2-11D2-989F-0080C86BE4DF")]
  public interface IRobotFileInsertParams
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020006)]
    void SetInsertionPoint([In] double _x, [In] double _y, [In] double _z);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020007)]
    void GetInsertionPoint(out double _x, out double _y, out double _z);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020008)]
    void SetRotation([In] double _alpha, [In] double _beta, [In] double _gamma);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020009)]
    void GetRotation(out double _alpha, out double _beta, out double _gamma);
  }
}
