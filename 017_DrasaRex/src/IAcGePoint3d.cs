/*
 * A COM interface for a 3D point that is set and read as three doubles, measured against another
 * point, and transformed by an IAcGeMatrix3d.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex
{
    ///<summary>
    /// IAcGePoint3d Interface
    ///</summary> 
    [ComImport]
    [Guid("CA71C858-7A45-481C-81FB-34835862FA88")]
    [TypeLibType(4160)]
    public interface IAcGePoint3d
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void set([In] double dX, [In] double dY, [In] double dZ);
        /// <summary>
        /// Get returns the coordinates through out parameters in x, y, z order, matching set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Get(out double pdX, out double pdY, out double pdZ);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        double distanceTo([In][MarshalAs(UnmanagedType.Interface)] IAcGePoint3d pcOther);
        /// <summary>
        /// TransformBy returns nothing, so its effect can only be seen on this point object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void TransformBy([In][MarshalAs(UnmanagedType.Interface)] IAcGeMatrix3d pTransform);
    }
}
