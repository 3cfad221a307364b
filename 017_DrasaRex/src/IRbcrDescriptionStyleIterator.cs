using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("5F7B0E3E-F820-41FD-B963-141DFC6D49ED")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbcrDescriptionStyleIterator {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int IsEnd();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Next();
        [DispId(4)]
        string name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoData GetData();
    }
}
