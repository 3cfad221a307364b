/*
 * Declares the base COM geometry interface. Its only member, Initialize, is redeclared with the
 * same dispatch id by the arc, circle, contour and polyline interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("3E306734-C804-11D3-B7B9-0050DA76755E")]
  public interface IRobotGeoObject
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    void Initialize();
  }
}
