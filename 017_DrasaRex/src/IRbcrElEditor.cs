/*
 * Declares a COM dual interface for one element editor with SetId, Create, Open, member add and
 * remove by int id, data and solid accessors, Refresh, Erase and Close. Six of the ten methods
 * return an int from the COM object. None is marked PreserveSig, so a failing HRESULT surfaces as
 * a COMException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrElEditor.
/// </summary>
[ComImport,
 Guid("1900B224-B0D4-4D63-8D41-338D46001231"), 
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRbcrElEditor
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

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrData GetData();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  int AddMember([In] int id);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  int RemoveMember([In] int id);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(7)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrEl3dSolid Get3dSolid();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(8)]
  int Refresh();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(9)]
  int Erase();

  /// <summary>
  /// Close returns nothing, so an exception is the only way it can report a failure.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10)]
  void Close();
}

}
