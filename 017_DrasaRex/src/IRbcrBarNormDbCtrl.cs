using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex {
    /// <summary>
    /// The bar-norm database of the job: steel grades, the bar diameters of each and their bending
    /// rules. Diameters are in the work unit.
    /// </summary>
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int GetSteelSize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSteelName([In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int GetDiamSize([In, MarshalAs(UnmanagedType.BStr)] string steelName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDiamName([In, MarshalAs(UnmanagedType.BStr)] string steelName, [In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        double GetDiamFromDiamName([In, MarshalAs(UnmanagedType.BStr)] string diamName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRbcrBarNormRecordData GetRecordData([In, MarshalAs(UnmanagedType.BStr)] string steelName, [In, MarshalAs(UnmanagedType.BStr)] string diamName);
    }
}
