using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("D159496C-5A13-4FD9-926C-955C09D37964")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbcrData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrAttribute GetAttribute([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        short GetAttributeNumber([In, MarshalAs(UnmanagedType.BStr)] string name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int SetAttributeNumber([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short number);
    }
}
