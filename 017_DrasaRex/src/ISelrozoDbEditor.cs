using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("10FF56B8-ADAD-492C-8C39-10042572CA34")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISelrozoDbEditor {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int Create();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetId([In] int id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int Open([In] int forWrite);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoData GetData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int Erase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Refresh();
    }
}
