/*
 * Holds custom link parameters as int-indexed RobotNonlinearLinkParamsCustomSegment objects in a
 * COM object. New returns a segment object, Set writes one at an index, Get reads one, and Remove
 * takes only an index.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("92B3952B-BB0E-40BD-9B02-0CA975A0BF7D"), ClassInterface(ClassInterfaceType.None)]
    public class RobotNonlinearLinkParamsCustomClass : IRobotNonlinearLinkParamsCustom, RobotNonlinearLinkParamsCustom
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
        public virtual extern RobotNonlinearLinkParamsCustomSegment Get([In] int _idx);
        /// <summary>
        /// New takes no index and returns a segment; Set is the only method here that takes both an
        /// index and a segment.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern RobotNonlinearLinkParamsCustomSegment New();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Set([In] int _idx, [In, MarshalAs(UnmanagedType.Interface)] RobotNonlinearLinkParamsCustomSegment _seg);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        public virtual extern void Remove([In] int _idx);
    }
}
