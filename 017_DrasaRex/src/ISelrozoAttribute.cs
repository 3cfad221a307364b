using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    /// <summary>
    /// One attribute instance: named parameters, each with one or more values; idx -1 addresses
    /// the single value of a parameter.
    /// </summary>
    [Guid("A97393C8-95A1-45EB-BC09-810EC62DDA40")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAttribute {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetLongValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        double GetDoubleValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStringValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPoint3dValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoData GetDataPointerValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int SetLongValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int value, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int SetDoubleValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] double value, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int SetStringValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int SetObjectIdValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In] int value, [In] short idx = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int SetPoint3dValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.Struct)] object value, [In] short idx = -1);
    }
}
