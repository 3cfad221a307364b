using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("666F48BA-8353-41DD-86E8-4F345FD3563E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoDbEditService {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrDbEditor CreateReinforcementEditor([In] ERbcrObjectType objType, [In] ERbcrEditorType edType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbCSDbEditor CreateSteelEditor([In] eRbCSObjectType objType, [In] eRbCSEditorType edType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoVBAEditor CreateVBAEditor([In, MarshalAs(UnmanagedType.BStr)] string typeName, [In] ESelrozoVBAEditorType edType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoDbEditor CreateEditor([In] ESelrozoObjectType objType, [In] ESelrozoEditorType edType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoSymbolStyleIterator CreateSymbolStyleIterator([In, MarshalAs(UnmanagedType.BStr)] string StyleName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLayerName([In] ESelrozoRCADLayerType layType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void InsertEntities([In, MarshalAs(UnmanagedType.BStr)] string name);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SelectEntities([In, MarshalAs(UnmanagedType.Struct)] object entityArray);
    }
}
