/*
 * Declares an arc geometry interface that adds nothing to IRobotGeoObject except redeclaring
 * Initialize with the same dispatch id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("3E306737-C804-11D3-B7B9-0050DA76755E")]
  public interface IRobotGeoArc : IRobotGeoObject
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    void Initialize();
  }
}
