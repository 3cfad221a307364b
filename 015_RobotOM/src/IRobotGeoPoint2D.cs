/*
 * Declares a COM interface holding a 2D point. Set stores x and y, and Get returns them through
 * out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("5A3594B0-B23D-11D3-9975-0080C86BE4DF")]
  public interface IRobotGeoPoint2D
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    void Get(out double _x, out double _y);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020005)]
    void Set([In] double _x, [In] double _y);
  }
}
