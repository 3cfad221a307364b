/*
 * COM dual interface over a set of design results. It reports the code name, object type and
 * object count. ObjectUsrNo maps a position to a user number, and Get takes that user number, not
 * the position. To read every result, call Get(ObjectUsrNo(i)) for each i below ObjectsCount. It
 * can also write a note from an object list and swap in new profiles.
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

    [Guid("C508E4B9-158D-11D5-9945-00008653042C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRDimAllRes
    {
        [DispId(0x60020000)]
        string CodeName { [DispId(0x60020000)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020001)]
        IRDimAllResObjectType ObjectsType { [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60020002)]
        int ObjectsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; }
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        int ObjectUsrNo([In] int index);
        /// <summary>
        /// The argument is a user number, not an index, and the result comes back as an untyped
        /// IDispatch object that the caller must cast.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Get([In] int obj_user_no);
        /// <summary>
        /// Both file names are passed as BSTRs, and the object list is passed as an RDimStream.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        void MakeNote([In, MarshalAs(UnmanagedType.Interface)] RDimStream obj_list, [In, MarshalAs(UnmanagedType.BStr)] string rtf_file, [In, MarshalAs(UnmanagedType.BStr)] string out_file);
        /// <summary>
        /// Takes an index, like ObjectUsrNo, not a user number like Get.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceOneProfile([In] int index);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceAllProfiles();
    }
}
