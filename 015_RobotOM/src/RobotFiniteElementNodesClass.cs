/*
 * Wraps the node list of one finite element as COM exposes it. Nodes are read and written one
 * position at a time with Get and Set, or all at once through a numbers array with GetAll and
 * SetAll.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("78AFC7B5-C43A-11D4-B88D-0050DA76755E")]
    public class RobotFiniteElementNodesClass : IRobotFiniteElementNodes, RobotFiniteElementNodes
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern int Get([In] int _node_idx);

        /// <summary>
        /// Takes a position and a node number and returns a bool from the native object, while Get
        /// returns the node number at a position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern bool Set([In] int _node_idx, [In] int _node_num);

        /// <summary>
        /// The whole array crosses as one COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void SetAll([In, MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _nodes_array);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotNumbersArray GetAll();
    }
}
