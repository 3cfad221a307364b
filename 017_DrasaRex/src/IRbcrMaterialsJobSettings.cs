/*
 * Exposes material settings as sixteen read-only COM properties: six strings marshaled from BSTRs,
 * five shorts and five doubles. Each property shares its DispId, from 1 to 16, with its getter.
 * Property order must match the vtable for early binding. The declaration gives no units or ranges
 * for the numeric values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrMaterialsJobSettings.
/// </summary>
[ComImport,
 Guid("5B53576C-5013-44E4-A6FB-AEC89946FCDA"), 
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRbcrMaterialsJobSettings
{
  /// <summary>
  /// The Long, Tran and Dist prefixes repeat across the class properties (DispIds 1 to 3), the
  /// symbol properties (5 to 7) and the bend properties (14 to 16), forming three parallel triples.
  /// </summary>
  [DispId(1)]
  string LongReinfSteelClass
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  get;
  }

  [DispId(2)]
  string TranReinfSteelClass
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(2)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  get;
  }

  [DispId(3)]
  string DistReinfSteelClass
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  get;
  }

  /// <summary>
  /// MashReinfSteelClaas is the fourth class string, and no symbol or bend property has the same
  /// prefix.
  /// </summary>
  [DispId(4)]
  string MashReinfSteelClaas
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  get;
  }

  [DispId(5)]
  short LongReinfSteelSymbol
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  get;
  }

  [DispId(6)]
  short TranReinfSteelSymbol
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  get;
  }

  [DispId(7)]
  short DistReinfSteelSymbol
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(7)]
  get;
  }

  /// <summary>
  /// MeshDataBaseNumber is a short, while BarDataBaseFile and MeshDataBaseFile come back as
  /// strings.
  /// </summary>
  [DispId(8)]
  short MeshDataBaseNumber
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(8)]
  get;
  }

  [DispId(9)]
  short ConcreteClass
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(9)]
  get;
  }

  [DispId(10)]
  double ReinforcementCover
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10)]
  get;
  }

  [DispId(11)]
  double ReinforcementCoverBS
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(11)]
  get;
  }

  [DispId(12)]
  string BarDataBaseFile
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(12)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  get;
  }

  [DispId(13)]
  string MeshDataBaseFile
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(13)]
  [ return : MarshalAs(UnmanagedType.BStr)]
  get;
  }

  [DispId(14)]
  double LongReinfSteelBend
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(14)]
  get;
  }

  [DispId(15)]
  double TranReinfSteelBend
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(15)]
  get;
  }

  [DispId(16)]
  double DistReinfSteelBend
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(16)]
  get;
  }

}

}
