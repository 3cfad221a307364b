/*
 * A COM interface for a 2D vector that is set and read as two doubles, with queries for its length
 * and its angle to another vector.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DrasaRex
{
    ///<summary>
    /// IAcGeVector2d Interface
    ///</summary> 
    [ComImport]
    [Guid("DFA648F1-E944-471B-A50B-0C746945820E")]
    [TypeLibType(4160)]
    public interface IAcGeVector2d
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void set([In] double dX, [In] double dY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        double length();
        /// <summary>
        /// angleTo takes a single other vector, with no reference vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        double angleTo([In][MarshalAs(UnmanagedType.Interface)] IAcGeVector2d pcOtherVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Get(out double pdX, out double pdY);
    }
}
