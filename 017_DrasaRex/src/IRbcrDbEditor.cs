using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    /// <summary>
    /// Reinforcement object editor: Create or SetId, then Open (nonzero opens for write), then read
    /// or change the data and refresh the object and its drawn entity, then Close.
    /// </summary>
    [Guid("98D52A94-8B5B-4FEB-A1E8-C4CB33CEE6C3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbcrDbEditor {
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
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoData GetEntityData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int Erase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void RefreshObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void RefreshEntity();
    }
}
