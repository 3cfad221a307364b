using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("598567E2-5633-482B-B123-3E1D362574B7")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoAutoCAD {
        [DispId(1)]
        ISelrozoAcadDocument ActiveDocument {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(2)]
        ISelrozoAcadPreferences Preferences {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(3)]
        object AcadApplication {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void ZoomExtents();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Update();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void ZoomWindow([In, MarshalAs(UnmanagedType.Struct)] object lowerLeft, [In, MarshalAs(UnmanagedType.Struct)] object upperRight);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void ZoomPrevious();
    }
}
