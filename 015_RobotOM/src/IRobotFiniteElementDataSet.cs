/*
 * Declares a COM interface for walking element data, either by a flat element index or by pairing
 * an object index with an element index within that object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("E699411F-FBB2-4F7F-B221-8B8E8E4EB598")]
  public interface IRobotFiniteElementDataSet
  {
    /// <summary>
    /// The data object is an input parameter rather than a return value, so the caller creates it
    /// and passes it in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    int GetElem([In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotFiniteElementData _elem_data);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    int GetObjectNumber([In] int _obj_idx);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    int GetElemCountForObject([In] int _obj_idx);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020005)]
    int GetElemForObject([In] int _obj_idx, [In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotFiniteElementData _ret_data);
  }
}
