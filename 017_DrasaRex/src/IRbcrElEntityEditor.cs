/*
 * Declares a COM dual interface shaped like IRbcrElEditor but for entities. It returns an
 * IRbcrEl3dProjection where IRbcrElEditor returns a 3D solid, adds RefreshEntity beside Refresh,
 * and has no member methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrElEntityEditor.
/// </summary>
[ComImport,
 Guid("9F2D754D-E88E-4AC7-992E-DEB36D661C5F"), 
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRbcrElEntityEditor
{
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  int Create();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(2)]
  void SetId([In] int id);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  int Open([In] int forWrite);

  /// <summary>
  /// Get3dProjection takes DispId 4, which shifts later methods, so GetData is 5 here but 4 on
  /// IRbcrElEditor. Late-bound callers must not reuse one interface's DispIds on the other.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrEl3dProjection Get3dProjection();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrData GetData();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  int Refresh();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(7)]
  int RefreshEntity();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(8)]
  int Erase();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(9)]
  void Close();
}

}
