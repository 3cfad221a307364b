/*
 * Binds a managed class to a COM object by Guid. It exchanges static-state analysis parameters as
 * COM interface pointers and creates settings from a static case given by number.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("23B1A843-D01C-11D4-B897-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotModalWithStaticForcesAnalysisParamsClass :
      IRobotModalWithStaticForcesAnalysisParams,
      RobotModalWithStaticForcesAnalysisParams
    {
        /// <summary>
        /// GetStaticStateParams returns the same interface type that SetStaticStateParams takes, so
        /// an object read here can be handed back to the setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotNonlinearAnalysisParams GetStaticStateParams();

        [global::System.Runtime.InteropServices.DispId(1610809347)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStaticStateParams([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotNonlinearAnalysisParams _params);

        /// <summary>
        /// The case number is passed as a plain int with no managed check, and the returned bool is
        /// the call's only result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CreateFromStatic([global::System.Runtime.InteropServices.In] int _static_case_num);
    }
}
