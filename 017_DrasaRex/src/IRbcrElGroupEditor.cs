/*
 * Declares a COM dual interface for a group editor with SetId, Open, GetData, Erase and Close. Its
 * Create, unlike the one on the element editors, takes an argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrElGroupEditor.
/// </summary>
[ComImport,
 Guid("C6C6110B-B6B8-48AC-9DB4-ED84EA00AAE6"), 
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRbcrElGroupEditor
{
  /// <summary>
  /// dicId is passed to the COM object as a plain int, with no managed check of its value.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  int Create([In] int dicId);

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
  int Erase();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  void Close();
}

}
