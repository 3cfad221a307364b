/*
 * Wraps a COM array of strings. It is sized with SetSize, read and written by int index, and
 * searched from a given start index. Every string crosses the boundary as a BSTR, so callers work
 * only with managed strings. No index or size is checked in managed code, so bounds are enforced,
 * if at all, by the COM object.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.Guid("419B03C3-B850-11D3-B7AB-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNamesArrayClass :
      IRobotNamesArray,
      RobotNamesArray
    {
        /// <summary>
        /// The count is passed as an int with no managed check, so a negative value reaches the COM
        /// object unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetSize([global::System.Runtime.InteropServices.In] int Count);

        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string Get([global::System.Runtime.InteropServices.In] int idx);

        /// <summary>
        /// Set takes the same int index as Get plus the text to place there, and the text is
        /// converted to a BSTR for the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Set(
          [global::System.Runtime.InteropServices.In] int idx,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string text);

        /// <summary>
        /// The search text and the start index are separate arguments, so a later search can pass a
        /// higher start index to begin past an earlier hit. The int returned when nothing matches
        /// is set by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Find(
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _to_find,
          [global::System.Runtime.InteropServices.In] int _start_idx);
    }
}
