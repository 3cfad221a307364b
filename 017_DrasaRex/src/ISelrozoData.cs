using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    /// <summary>
    /// Attribute tree of one object: each named attribute may hold several indexed instances,
    /// and index -1 reads the attribute without choosing an instance.
    /// </summary>
    [Guid("1957907F-071E-4D2C-938C-CCD40E8BE767")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoData {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAttribute GetAttribute([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        short GetAttributeNumber([In, MarshalAs(UnmanagedType.BStr)] string name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int SetAttributeNumber([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short number);
    }
}
