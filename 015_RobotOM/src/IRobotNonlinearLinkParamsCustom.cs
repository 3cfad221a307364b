/*
 * Declares the COM interface of a custom link parameter set made of indexed segments, extending
 * IRobotNonlinearLinkParams. New returns a fresh RobotNonlinearLinkParamsCustomSegment with no
 * arguments. Set stores a segment at an Int32 index, Get reads one, and Remove drops one. A
 * segment can therefore be built with New and then placed with Set.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("70561D4E-EA31-4D97-8E9D-A779B44DD555")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearLinkParamsCustom : RobotOM.IRobotNonlinearLinkParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809345)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearLinkParamsCustomSegment Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809346)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearLinkParamsCustomSegment New();

        /// <summary>
        /// Set takes the index first and the segment object second, passing the segment as an
        /// interface pointer. This is the same type that Get and New return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        void Set([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotNonlinearLinkParamsCustomSegment _seg);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809348)]
        void Remove([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx);
    }
}
