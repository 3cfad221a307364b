/*
 * Declares a COM interface over node numbers, accessed one index at a time through Get and Set or
 * as a whole through IRobotNumbersArray.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("78AFC7B4-C43A-11D4-B88D-0050DA76755E")]
  public interface IRobotFiniteElementNodes
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    int Get([In] int _node_idx);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020002)]
    bool Set([In] int _node_idx, [In] int _node_num);

    /// <summary>
    /// SetAll replaces the node list from an array in one call, while Set changes a single index.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    void SetAll([In] [MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _nodes_array);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotNumbersArray GetAll();
  }
}
