using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("37656563-3D96-4685-8B23-F23BBE921759")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAcadModelSpace : ISelrozoAcadBlock {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadCircle AddCircle([In, MarshalAs(UnmanagedType.Struct)] object center, [In] double radius);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadDimAligned AddDimAligned([In, MarshalAs(UnmanagedType.Struct)] object extLine1Point, [In, MarshalAs(UnmanagedType.Struct)] object extLine2Point, [In, MarshalAs(UnmanagedType.Struct)] object textPosition);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadHatch AddHatch([In] int patternType, [In, MarshalAs(UnmanagedType.BStr)] string patternName, [In] int associativity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadPolyline AddPolyline([In, MarshalAs(UnmanagedType.Struct)] object vertices);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadText AddText([In, MarshalAs(UnmanagedType.BStr)] string textString, [In, MarshalAs(UnmanagedType.Struct)] object insertionPoint, [In] double height);
    }
}
