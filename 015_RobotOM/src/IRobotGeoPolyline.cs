/*
 * Declares a polyline geometry interface. It collects RobotGeoSegment objects through Add, empties
 * them through Clear, and redeclares Initialize from IRobotGeoObject.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [Guid("3E306735-C804-11D3-B7B9-0050DA76755E")]
  [TypeLibType(0x1040)]
  public interface IRobotGeoPolyline : IRobotGeoObject
  {
    /// <summary>
    /// The new keyword hides the base Initialize in C#, while the dispatch id stays 0x60020001,
    /// matching IRobotGeoObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    new void Initialize();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030001)]
    void Clear();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030002)]
    void Add([In] [MarshalAs(UnmanagedType.Interface)] RobotGeoSegment segment);
  }
}
