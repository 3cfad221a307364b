using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    [Guid("91A5B67D-F1A7-403C-9BAA-756DE34F59EA")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRbcrBarNormDbCtrl {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Reload();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDiamNameFromDiam([In] double diam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        double GetDiamRealFromDiamName([In, MarshalAs(UnmanagedType.BStr)] string diamName);
    }
}
