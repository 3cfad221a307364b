/*
 * Declares a COM interface that reads the coordinates of one node, chosen by index, into three out
 * parameters and also returns an int.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("947BFF1C-1565-46D1-A1B6-2C7CD9884A52")]
  public interface IRobotFiniteElementData
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020002)]
    int GetNode([In] int _node_idx, out double _ret_x, out double _ret_y, out double _ret_z);
  }
}
