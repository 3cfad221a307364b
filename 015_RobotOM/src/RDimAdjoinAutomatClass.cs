/*
 * Wraps a COM object that takes a buckling data type and a member number through Select, and hands
 * out RDimAdjoinBranch objects by branch number from two lookups, GetTree_A and GetTree_B, all
 * through COM interop.
 */
namespace RobotOM
{
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.TypeLibType((short)2)]
  [System.Runtime.InteropServices.ClassInterface((short)0)]
  [System.Runtime.InteropServices.Guid("BD20E9E4-6988-457C-A6BB-53852D49A18A")]
  public class RDimAdjoinAutomatClass : IRDimAdjoinAutomat, RDimAdjoinAutomat
  {
    /// <summary>
    /// Takes both arguments by value and returns nothing, so it gives no status to the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743808)]
    public virtual extern void Select([System.Runtime.InteropServices.In] IRDimMembDefBucklingDataType Type, [System.Runtime.InteropServices.In] int membNo);

    /// <summary>
    /// The result is marshalled as a COM interface pointer and wrapped as an RDimAdjoinBranch for
    /// the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743822)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    public virtual extern RDimAdjoinBranch GetTree_A([System.Runtime.InteropServices.In] int BranchNo);

    /// <summary>
    /// Same shape as GetTree_A with the next dispatch id: it takes a BranchNo and returns an
    /// RDimAdjoinBranch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743823)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    public virtual extern RDimAdjoinBranch GetTree_B([System.Runtime.InteropServices.In] int BranchNo);
  }
}
