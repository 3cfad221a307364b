/*
 * Wraps a COM store of definitions. Set takes a master node number, a string of other node numbers
 * and a label name. Get, GetLabel and Remove take an int definition index, while the Find calls
 * map a master, a slave, any node or a label name to an int. Only FindLabel takes a start index,
 * and it defaults to 1. Strings travel as BSTRs, and returned definitions and labels come back as
 * COM interface wrappers.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("C0EB8035-BAD3-11D4-B884-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNodeRigidLinkServerClass :
      IRobotNodeRigidLinkServer,
      RobotNodeRigidLinkServer
    {
        /// <summary>
        /// The other nodes are passed as one BSTR string rather than an array, and the bool result
        /// is the only outcome reported.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Set(
          [global::System.Runtime.InteropServices.In] int _master,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _slaves,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name);

        /// <summary>
        /// Takes a single node number, not a definition index, unlike Remove below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSlave([global::System.Runtime.InteropServices.In] int _slave);

        /// <summary>
        /// The finders differ by key: FindMaster takes a master node, FindSlave takes a slave node,
        /// Find takes any node number, and FindLabel takes a label name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindMaster([global::System.Runtime.InteropServices.In] int _master);

        /// <summary>
        /// Returns the definition as a COM interface wrapper of type RobotNodeRigidLinkDef.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotNodeRigidLinkDef Get([global::System.Runtime.InteropServices.In] int _def_idx);

        /// <summary>
        /// Remove takes a definition index, while RemoveSlave takes a node number. Passing one
        /// where the other is expected still compiles, because both are int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In] int _def_idx);

        /// <summary>
        /// Returns IRobotLabel, the same interface the compatibility server and RobotNodeClass use
        /// for labels.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotLabel GetLabel([global::System.Runtime.InteropServices.In] int _def_idx);

        [global::System.Runtime.InteropServices.DispId(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindSlave([global::System.Runtime.InteropServices.In] int _slave_node);

        /// <summary>
        /// Takes a node number with no start index, unlike FindLabel.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Find([global::System.Runtime.InteropServices.In] int _node_num);

        /// <summary>
        /// Omitting the start index makes the compiler pass 1, so FindLabel(name) and
        /// FindLabel(name, 1) make the same call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743817)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindLabel(
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name,
          [global::System.Runtime.InteropServices.In] int _start_def_idx = 1);
    }
}
