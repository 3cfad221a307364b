/*
 * Declares an arc segment interface that extends IRobotGeoSegment with a Set method taking two
 * RobotGeoPoint3D objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [Guid("3E306733-C804-11D3-B7B9-0050DA76755E")]
  [TypeLibType(0x1040)]
  public interface IRobotGeoSegmentArc : IRobotGeoSegment
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030004)]
    void Set([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D P1, [In] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D P2);
  }
}
