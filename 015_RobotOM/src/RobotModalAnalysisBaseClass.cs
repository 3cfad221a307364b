/*
 * Exposes a COM object whose entries are written as a node string plus three bools and read back
 * by int index through out parameters. Removal and counting are forwarded unchanged to COM. Count
 * returns an int that callers can check before indexing. Whether indexes start at 0 or 1 is
 * decided by the COM object, not here.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("8460B0D3-9842-11D4-A395-00105ADE99A8")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotModalAnalysisBaseClass :
      IRobotModalAnalysisBase,
      RobotModalAnalysisBase
    {
        /// <summary>
        /// The node list is converted to a BSTR for the call, and no format check is made on it in
        /// managed code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Add(
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _nodes,
          [global::System.Runtime.InteropServices.In] bool _ux,
          [global::System.Runtime.InteropServices.In] bool _uy,
          [global::System.Runtime.InteropServices.In] bool _uz);

        /// <summary>
        /// Delete takes the same kind of int index as Get, and its bool result is the only outcome
        /// it reports.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([global::System.Runtime.InteropServices.In] int _idx);

        /// <summary>
        /// All four outputs are out parameters. The node string comes back as a BSTR that the
        /// marshaler turns into a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Get(
          [global::System.Runtime.InteropServices.In] int _idx,
          [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string _nodes,
          out int _ux,
          out int _uy,
          out int _uz);

        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
    }
}
