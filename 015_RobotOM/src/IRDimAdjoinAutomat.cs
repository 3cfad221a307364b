/*
 * COM dual interface that works on buckling adjoin data. Select takes a buckling data type and a
 * member number. GetTree_A and GetTree_B each return an RDimAdjoinBranch for a given branch
 * number, as a COM interface pointer.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    [ComImport, Guid("D6F78622-7FAC-4890-B376-2A42638C78F5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimAdjoinAutomat
    {
        /// <summary>
        /// The data type and member number both go to the COM object as plain input values. Nothing
        /// comes back from this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void Select([In] IRDimMembDefBucklingDataType Type, [In] int membNo);
        /// <summary>
        /// The A and B getters take the same branch number but have separate dispatch IDs, so each
        /// reads its own tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimAdjoinBranch GetTree_A([In] int BranchNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDimAdjoinBranch GetTree_B([In] int BranchNo);
    }
}
