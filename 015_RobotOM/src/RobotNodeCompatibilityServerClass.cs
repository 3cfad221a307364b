/*
 * Wraps a COM store of definitions addressed by int index. Set takes a node number, a bar list
 * string and a label name, and returns a bool. Get, GetLabel and Remove each take a definition
 * index. FindMain, FindCompatible, Find and FindLabel turn a node number or a label name into an
 * int. Three of those searches take a start index that defaults to 1, so repeated calls with a
 * higher start can move past earlier matches. Strings travel as BSTRs, and definitions and labels
 * come back as COM interface wrappers.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("07E84B05-C6AA-11D4-B890-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNodeCompatibilityServerClass :
      IRobotNodeCompatibilityServer,
      RobotNodeCompatibilityServer
    {
        /// <summary>
        /// With the start index omitted, the compiler inserts 1, so FindMain(n) and FindMain(n, 1)
        /// make the same call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindMain(
          [global::System.Runtime.InteropServices.In] int _main_node,
          [global::System.Runtime.InteropServices.In] int _start_def_idx = 1);

        /// <summary>
        /// Both strings are sent as BSTRs, and nothing here checks the bar list format. The bool
        /// result is the only outcome the call reports.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Set(
          [global::System.Runtime.InteropServices.In] int _node,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _bar_list,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name);

        /// <summary>
        /// Takes a definition index of the same int kind as the start index of the Find calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotNodeCompatibilityDef Get([global::System.Runtime.InteropServices.In] int _def_idx);

        /// <summary>
        /// Removal is by index alone and returns nothing, so the call gives no result to confirm
        /// it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.In] int _def_idx);

        /// <summary>
        /// Returns IRobotLabel, the same interface that RobotNodeClass.GetLabel returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotLabel GetLabel([global::System.Runtime.InteropServices.In] int _def_idx);

        /// <summary>
        /// Unlike Find, FindMain and FindLabel, this search has no start index parameter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindCompatible([global::System.Runtime.InteropServices.In] int _compatible_node);

        [global::System.Runtime.InteropServices.DispId(1610743815)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Find(
          [global::System.Runtime.InteropServices.In] int _node,
          [global::System.Runtime.InteropServices.In] int _start_def_idx = 1);

        /// <summary>
        /// Searches by a label name sent as a BSTR, with the same default start index of 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743816)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindLabel(
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _label_name,
          [global::System.Runtime.InteropServices.In] int _start_def_idx = 1);
    }
}
