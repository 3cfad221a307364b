/*
 * Wraps a creatable COM contour geometry that is built from segments. Clear and Add edit its
 * segments and Initialize is also exposed, each forwarded to the native object.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3E30673F-C804-11D3-B7B9-0050DA76755E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotGeoContourClass : IRobotGeoContour, RobotGeoContour
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void Initialize();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        public virtual extern void Clear();

        /// <summary>
        /// The segment crosses as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] RobotGeoSegment segment);
    }
}
