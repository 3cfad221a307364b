/*
 * Declares a COM interface holding a 3D point. Set stores x, y and z, and Get returns them through
 * out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("5A3594B2-B23D-11D3-9975-0080C86BE4DF")]
  public interface IRobotGeoPoint3D
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020006)]
    void Get(out double _x, out double _y, out double _z);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020007)]
    void Set([In] double _x, [In] double _y, [In] double _z);
  }
}
