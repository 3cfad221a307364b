/*
 * Declares a contour geometry interface. It collects RobotGeoSegment objects through Add, empties
 * them through Clear, and redeclares Initialize from IRobotGeoObject.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("3E306736-C804-11D3-B7B9-0050DA76755E")]
  public interface IRobotGeoContour : IRobotGeoObject
  {
    /// <summary>
    /// The new keyword hides the base Initialize in C#, while the dispatch id stays 0x60020001, so
    /// late-bound calls are unchanged.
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
