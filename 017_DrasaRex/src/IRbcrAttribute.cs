using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("83070FB4-6001-4F0F-A2F9-B9BA148313A0")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbcrAttribute {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStringValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        int SetLongValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int value, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int SetDoubleValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] double value, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int SetStringValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int SetObjectIdValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int value, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int SetPoint2dValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.Struct)] object value, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int SetPoint3dValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.Struct)] object value, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int SetParamNum([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int number);
    }
}
