/*
 * A COM interface for a 3D vector. It is set from three doubles or from two IAcGePoint3d ends,
 * read back through out parameters, transformed by an IAcGeMatrix3d, compared with other vectors,
 * and rotated. Rotating by an angle and axis returns a vector, while rotating toward another
 * vector returns a matrix.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex
{
    ///<summary>
    /// IAcGeVector3d Interface
    ///</summary> 
    [ComImport]
    [Guid("F6430854-0B1F-484F-BDE7-65C0361A2173")]
    [TypeLibType(4160)]
    public interface IAcGeVector3d
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void set([In] double dX, [In] double dY, [In] double dZ);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        double length();
        /// <summary>
        /// angleTo needs a reference vector as well as the target vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        double angleTo([In][MarshalAs(UnmanagedType.Interface)] IAcGeVector3d pcOtherVector, [In][MarshalAs(UnmanagedType.Interface)] IAcGeVector3d pcRefVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Get(out double pdX, out double pdY, out double pdZ);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void TransformBy([MarshalAs(UnmanagedType.Interface)][In] IAcGeMatrix3d pTransform);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void setByPoints([In][MarshalAs(UnmanagedType.Interface)] IAcGePoint3d pStart, [In][MarshalAs(UnmanagedType.Interface)] IAcGePoint3d pEnd);
        /// <summary>
        /// The is* tests return int, not bool, and C# does not convert int to bool, so callers must
        /// compare the result explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int isCodirectionalTo([In][MarshalAs(UnmanagedType.Interface)] IAcGeVector3d pVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int isEqualTo([MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int isParallelTo([MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int isPerpendicularTo([MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int isUnitLength();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        int isZeroLength();
        /// <summary>
        /// rotateBy hands its result back as an interface reference, so callers should use the
        /// returned vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcGeVector3d rotateBy([In] double dAngle, [In][MarshalAs(UnmanagedType.Interface)] IAcGeVector3d pAxis);
        /// <summary>
        /// rotateTo returns an IAcGeMatrix3d rather than a vector, and that matrix can be passed to
        /// TransformBy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcGeMatrix3d rotateTo([MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pVector, [MarshalAs(UnmanagedType.Interface)][In] IAcGeVector3d pAxis);
    }
}
