/*
 * Reads norm data from a COM object. Hook angles, steel names and nets each have an int count next
 * to an int-indexed getter. Per-net values are looked up by net name, and twelve of the seventeen
 * per-net getters also take an edge index. Reload returns nothing, and HaveNet reports on a net
 * name with an int rather than a bool. Names go in as BSTRs, and the DispIds run 1 to 26 in
 * declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrNetNormDbCtrl.
/// </summary>
[ComImport,
 Guid("CE31BC58-2E5A-4E90-8266-123FFF3B6EAA"), 
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRbcrNetNormDbCtrl
{
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  void Reload();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(2)]
  int HaveNet([In] [ MarshalAs(UnmanagedType.BStr)] string netName);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  string StressUnit();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  int GetHookAngleSize();

  /// <summary>
  /// Indexes are plain ints with no managed bounds check. If the COM object rejects an index with a
  /// failing HRESULT, the call throws a COMException instead of returning a value.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  double GetHookAngle([In] int idx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  int GetSteelSize();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(7)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  string GetSteelName([In] int idx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(8)]
  int GetNetSize();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(9)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  string GetNetName([In] int idx);

  /// <summary>
  /// GetNet_Adets, GetNet_IsChecked and GetNet_IsPanel return ints, and the two weight getters
  /// return doubles. All five are keyed only by netName.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10)]
  int GetNet_Adets([In] [ MarshalAs(UnmanagedType.BStr)] string netName);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(11)]
  int GetNet_IsChecked([In] [ MarshalAs(UnmanagedType.BStr)] string netName);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(12)]
  double GetNet_Weight([In] [ MarshalAs(UnmanagedType.BStr)] string netName);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(13)]
  double GetNet_WeightTotal([In] [ MarshalAs(UnmanagedType.BStr)] string netName);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(14)]
  int GetNet_IsPanel([In] [ MarshalAs(UnmanagedType.BStr)] string netName);

  /// <summary>
  /// From here on, each getter also takes an edgeIdx. No managed check runs on netName or edgeIdx
  /// before the call, so unknown values are left to the COM object.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(15)]
  double GetNet_Section([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(16)]
  double GetNet_Spacing([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(17)]
  double GetNet_Length([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(18)]
  double GetNet_Diameter([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  /// <summary>
  /// GetNet_EndLength is the only getter with a second index, endIdx, which comes after edgeIdx.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(19)]
  double GetNet_EndLength([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx, [In] int endIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(20)]
  double GetNet_Lap([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(21)]
  double GetNet_BendDiam([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(22)]
  double GetNet_HookBendDiam([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(23)]
  double GetNet_HookLength90([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(24)]
  double GetNet_HookLength135([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(25)]
  double GetNet_HookLength180([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx);

  /// <summary>
  /// The angle is a double, so this getter covers any angle beside the fixed 90, 135 and 180
  /// variants. For example, a caller can pass the value returned by GetHookAngle(0).
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(26)]
  double GetNet_HookLength([In] [ MarshalAs(UnmanagedType.BStr)] string netName, [In] int edgeIdx, [In] double angle);

}

}
