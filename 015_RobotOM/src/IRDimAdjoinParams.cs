/*
 * COM dual interface that holds the parameters of the members around a checked member. Most
 * members come in get and set pairs, keyed by an IRDimAdjoinMembNo slot, for the user number,
 * moment of inertia, length, position and support condition. Two more pairs handle the equivalent
 * moment of inertia coordinate for the main member and for the adjoining members, each with an int
 * flag. Clear, a stream-based setter and Edit work on the whole set.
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

    [Guid("5C4DD378-0723-4C54-8D64-6322DC32BA96"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRDimAdjoinParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void Clear();
        /// <summary>
        /// The slot picks which surrounding member is read, and the result is that member's user
        /// number as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        int GetMemberUserNo([In] IRDimAdjoinMembNo no);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void SetMemberUserNo([In] IRDimAdjoinMembNo no, [In] int usr_no);
        /// <summary>
        /// The slot is paired with an RDimStream passed as a COM interface, not with single values
        /// like the other setters.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMomLenByMembList([In] IRDimAdjoinMembNo no, [In, MarshalAs(UnmanagedType.Interface)] RDimStream @in);
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        double GetMomentOfInertia([In] IRDimAdjoinMembNo no);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMomentOfInertia([In] IRDimAdjoinMembNo no, [In] double val);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        double GetLength([In] IRDimAdjoinMembNo no);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void SetLength([In] IRDimAdjoinMembNo no, [In] double val);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        IRDimAdjoinMembPos GetMemberPosition([In] IRDimAdjoinMembNo no);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMemberPosition([In] IRDimAdjoinMembNo no, [In] IRDimAdjoinMembPos pos);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        IRDimAdjoinMembSuppCond GetMemberSuppCond([In] IRDimAdjoinMembNo no);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        void SetMemberSuppCond([In] IRDimAdjoinMembNo no, [In] IRDimAdjoinMembSuppCond suppcond);
        /// <summary>
        /// Writes the coordinate to ret and the isRel flag to an int out argument. The flag is an
        /// int, not a bool, so callers test it against zero.
        /// </summary>
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMainMembEqMInertiaCoord(out double ret, out int isRel);
        /// <summary>
        /// Takes the coordinate and its isRel flag together, in the same order the matching getter
        /// writes them.
        /// </summary>
        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMainMembEqMInertiaCoord([In] double val, [In] int isRel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)]
        void GetAdjoinMembEqMInertiaCoord(out double ret, out int isRel);
        [DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAdjoinMembEqMInertiaCoord([In] double val, [In] int isRel);
        /// <summary>
        /// The argument is marshalled as an IDispatch pointer, not a typed interface, so its type
        /// is not checked when the code compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
        void Edit([In, MarshalAs(UnmanagedType.IDispatch)] object @in);
    }
}
