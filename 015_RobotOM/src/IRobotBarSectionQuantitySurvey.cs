/*
 * Declares a dual COM interface that reports names and quantities. GetName turns an int index into
 * a string. The unit weight, weight, volume, paint area and length getters each take an object
 * argument and return a double.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    [ComImport, Guid("001CD2EA-6E65-4344-BAD3-0499ED029040"), TypeLibType((short) 0x1040)]
    public interface IRobotBarSectionQuantitySurvey
    {
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int _idx);
        /// <summary>
        /// The object parameter is marshalled as a VARIANT, so a boxed int becomes VT_I4 and a
        /// string becomes VT_BSTR. The interface itself does not limit which kinds the server
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        double GetUnitWeight([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        double GetWeight([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        double GetVolume([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        double GetPaintArea([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        double GetLength([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
    }
}
