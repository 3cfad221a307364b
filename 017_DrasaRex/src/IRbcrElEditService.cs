/*
 * Declares a COM dual interface for an editing service that hands out element, group, entity and
 * steel editors, group ids and id iterators. The runtime binds it to the COM object through the
 * interface GUID, and wraps each interface pointer it returns as a managed COM object. The
 * editor-type and entity-type enums are passed through unchanged. Methods must stay in their
 * declared order, because early-bound calls use vtable slots that follow that order, while
 * late-bound calls use the DispId values 1 to 11.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DrasaRex
{

/// <summary>
/// Interface IRbcrElEditService.
/// </summary>
[ComImport,
 Guid("A91C7A92-B544-4695-81F7-7B341E0A4B99"), 
 TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRbcrElEditService
{
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrElEditor CreateElementEditor([In] [ ComAliasName("DrasaRex.ERbcrElEditorType")] ERbcrElEditorType edType);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(2)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrElGroupEditor CreateGroupEditor([In] [ ComAliasName("DrasaRex.ERbcrElEditorType")] ERbcrElEditorType edType);

  /// <summary>
  /// Create is an int flag with a default of 1. C# compiles that default into every calling site,
  /// so changing it here only reaches callers once they are recompiled.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(3)]
  int GetRootGroup([In] int Create = 1);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(4)]
  int GetActiveGroup();

  /// <summary>
  /// The iterator is typed through ISelrozoIterator, so element ids come back through that interface
  /// rather than as a managed collection.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(5)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  ISelrozoIterator CreateElementIterator();

  /// <summary>
  /// CreateElementEntityEditor and CreateSteelEntityEditor each take an entity type before the
  /// editor type, and the order of those two arguments must not be swapped.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(6)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrElEntityEditor CreateElementEntityEditor([In] [ ComAliasName("DrasaRex.ERbcrElEntityType")] ERbcrElEntityType entityType, [In] [ ComAliasName("DrasaRex.ERbcrElEditorType")] ERbcrElEditorType edType);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(7)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrElDuidMngr GetDuidMngr();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(8)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrSteelEditor CreateSteelEditor([In] [ ComAliasName("DrasaRex.ERbcrElEditorType")] ERbcrElEditorType edType);

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(9)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  IRbcrSteelEntityEditor CreateSteelEntityEditor([In] [ ComAliasName("DrasaRex.ERbcrSteelEntityType")] ERbcrSteelEntityType entityType, [In] [ ComAliasName("DrasaRex.ERbcrElEditorType")] ERbcrElEditorType edType);

  /// <summary>
  /// CreateSteelIdIterator takes no argument, while CreateSteelStyleIdIterator narrows its iterator
  /// by a steel entity type. Both return ISelrozoIterator, as CreateElementIterator does.
  /// </summary>
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(10)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  ISelrozoIterator CreateSteelIdIterator();

  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(11)]
  [ return : MarshalAs(UnmanagedType.Interface)]
  ISelrozoIterator CreateSteelStyleIdIterator([In] [ ComAliasName("DrasaRex.ERbcrSteelEntityType")] ERbcrSteelEntityType ssType);
}

}
