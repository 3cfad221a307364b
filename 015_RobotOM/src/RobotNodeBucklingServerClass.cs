/*
 * Binds a managed class to a COM object by Guid and reads node displacement data for a case. The
 * data is chosen either by a single mode number or by a mode combination value.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("203AE947-C29D-11D3-B7B3-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNodeBucklingServerClass :
      IRobotNodeBucklingServer,
      RobotNodeBucklingServer
    {
        /// <summary>
        /// Looks up one result by three ints, node, case and mode, each passed unchecked. The data
        /// comes back as a COM interface wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotDisplacementData EigenVector(
          [global::System.Runtime.InteropServices.In] int node_num,
          [global::System.Runtime.InteropServices.In] int case_num,
          [global::System.Runtime.InteropServices.In] int mode_num);

        /// <summary>
        /// Takes a mode combination value in place of a mode number but returns the same data type
        /// as EigenVector, so both results can be handled by one code path.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotDisplacementData EigenVectorCmb(
          [global::System.Runtime.InteropServices.In] int node_num,
          [global::System.Runtime.InteropServices.In] int _case,
          [global::System.Runtime.InteropServices.In] IRobotModeCombinationType mode_cmb);
    }
}
