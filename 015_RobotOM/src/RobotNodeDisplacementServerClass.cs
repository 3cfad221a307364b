/*
 * Reads node results from a COM server through four lookups. Each takes a node number first and
 * returns the same displacement data interface, so callers can handle static, component and
 * dynamic results with one code path. The calls differ only in how the case is narrowed: by the
 * case alone, by the case plus a component index that defaults to 1, by a mode number, or by a
 * mode combination value.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("85EF7902-D2DB-11D2-9871-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNodeDisplacementServerClass :
      IRobotNodeDisplacementServer,
      RobotNodeDisplacementServer
    {
        /// <summary>
        /// Node and case numbers pass unchecked as ints, so invalid numbers are caught only by the
        /// COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotDisplacementData Value(
          [global::System.Runtime.InteropServices.In] int node_num,
          [global::System.Runtime.InteropServices.In] int case_num);

        /// <summary>
        /// Omitting the component index makes the compiler pass 1, so ValueEx(n, c) and ValueEx(n,
        /// c, 1) make the same call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotDisplacementData ValueEx(
          [global::System.Runtime.InteropServices.In] int node_num,
          [global::System.Runtime.InteropServices.In] int _case,
          [global::System.Runtime.InteropServices.In] int case_cmpnt = 1);

        /// <summary>
        /// Adds a mode number to the node and case. As with the other lookups, no range check runs
        /// on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotDisplacementData DynValue(
          [global::System.Runtime.InteropServices.In] int node_num,
          [global::System.Runtime.InteropServices.In] int case_num,
          [global::System.Runtime.InteropServices.In] int _mode);

        /// <summary>
        /// Takes a mode combination value instead of a single mode, with the same shape as
        /// RobotNodeBucklingServerClass.EigenVectorCmb.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotDisplacementData DynCombValue(
          [global::System.Runtime.InteropServices.In] int node_num,
          [global::System.Runtime.InteropServices.In] int case_num,
          [global::System.Runtime.InteropServices.In] IRobotModeCombinationType mode_cmb);
    }
}
