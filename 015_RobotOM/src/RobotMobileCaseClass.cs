/*
 * Binds a managed class to a COM object by Guid and forwards a flag lookup, a route getter and
 * setter, and an extended nature setter to it through the runtime. Route values cross the boundary
 * as COM interface pointers rather than managed copies.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("61642593-E89C-11D4-B8AB-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotMobileCaseClass :
      IRobotMobileCase,
      RobotMobileCase
    {
        /// <summary>
        /// The flag is marked In, so it is passed by value and nothing is written back to the
        /// caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FindByFlag([global::System.Runtime.InteropServices.In] IRobotMobileCaseFlag _mc_flag);

        /// <summary>
        /// GetRoute returns the same interface type that SetRoute takes, so a route read here can
        /// be passed back through SetRoute as it is.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotMobileCaseRoute GetRoute();

        [global::System.Runtime.InteropServices.DispId(1610809355)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRoute([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotMobileCaseRoute _route);

        /// <summary>
        /// The int is passed straight through, and no range check runs on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809359)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetNatureExt([global::System.Runtime.InteropServices.In] int _rgl_action);
    }
}
