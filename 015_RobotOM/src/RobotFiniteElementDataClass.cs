/*
 * Wraps a creatable COM holder for one element's data, which the data set's GetElem or
 * GetElemForObject fills and which is then read node by node with GetNode. It can also be written
 * to or read from a stream.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("29945139-6D08-4C66-A185-6467678DCEB5"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotFiniteElementDataClass : IRobotFiniteElementData, RobotFiniteElementData, IRobotSerializable
    {
        /// <summary>
        /// The coordinates come back through the three out parameters, separate from the int return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern int GetNode([In] int _node_idx, out double _ret_x, out double _ret_y, out double _ret_z);

        /// <summary>
        /// The stream is passed as a raw IUnknown pointer rather than a managed stream type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Write([In, MarshalAs(UnmanagedType.IUnknown)] object _dest_stream);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Read([In, MarshalAs(UnmanagedType.IUnknown)] object _source_stream);
    }
}
