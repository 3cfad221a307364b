/*
 * A COM interface for a 3D matrix that is read and written as a VARIANT, inverted, and converted
 * to or from an origin point and three axis vectors. Member order fixes the vtable slots, so the
 * members must keep this order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex
{
    ///<summary>
    /// IAcGeMatrix3d Interface
    ///</summary> 
    [ComImport]
    [Guid("CCD92AD9-CEB8-4969-858F-CAF5D7A818AB")]
    [TypeLibType(4160)]
    public interface IAcGeMatrix3d
    {
        /// <summary>
        /// set and Get marshal the matrix as a VARIANT, so the object passed must be a value that
        /// COM can hold in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void set([In][MarshalAs(UnmanagedType.Struct)] object matrix);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Get();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void invert();
        /// <summary>
        /// These parameters are not C# out parameters, so the caller must pass existing point and
        /// vector objects, which the call fills in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void getCoordSystem([MarshalAs(UnmanagedType.Interface)][Out] IAcGePoint3d pOrigin, [MarshalAs(UnmanagedType.Interface)][Out] IAcGeVector3d pXAxis, [MarshalAs(UnmanagedType.Interface)][Out] IAcGeVector3d pYAxis, [MarshalAs(UnmanagedType.Interface)][Out] IAcGeVector3d pZAxis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void setCoordSystem([MarshalAs(UnmanagedType.Interface)][In] IAcGePoint3d pOrigin, [MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pXAxis, [MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pYAxis, [MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pZAxis);
    }
}
