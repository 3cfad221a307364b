/*
 * Exposes job settings as six read-only COM properties, each returning another interface that the
 * runtime wraps as a managed COM object. Each property and its getter carry the same DispId, from
 * 1 to 6, and late-bound reads resolve by that number. No setters are declared, so nothing can be
 * changed through this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrJobSettings.
/// </summary>
[ComImport,
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
 Guid("3667E3ED-502B-46F9-9F41-155D9C0AF0AE")]
public interface IRbcrJobSettings
{
  /// <summary>
  /// Units comes back as ISelrozoData and is the only property here whose type is not an IRbcr
  /// settings interface.
  /// </summary>
  [DispId(1)]
  ISelrozoData Units
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  get;
  }

  [DispId(2)]
  IRbcrNormsJobSettings Norms
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(2)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  get;
  }

  [DispId(3)]
  IRbcrMaterialsJobSettings Materials
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  get;
  }

  [DispId(4)]
  IRbcrBarOptionsJobSettings BarOptions
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  get;
  }

  [DispId(5)]
  IRbcrBarDisplayJobSettings BarDisplay
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  get;
  }

  [DispId(6)]
  IRbcrBarStyleJobSettings BarStyle
  {
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  get;
  }

}

}
