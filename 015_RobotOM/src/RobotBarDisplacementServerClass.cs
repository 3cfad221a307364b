/*
 * Exposes a COM server that returns bar displacement results, each as an IRobotDisplacementData
 * interface. Every call goes through the runtime to the native object named by the class GUID. All
 * three queries take a bar number, a position and a case number. They differ only in the fourth
 * argument: a case component, a dynamic mode, or a mode combination type.
 */
namespace RobotOM
{
    /// <summary>
    /// ComImport plus the GUID makes the runtime forward calls to the native class.
    /// ClassInterfaceType.None means callers reach it only through the interfaces it lists.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("A16F5743-C135-11D4-B88A-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarDisplacementServerClass : IRobotBarDisplacementServer, RobotBarDisplacementServer
    {
        /// <summary>
        /// The last argument has a default, so a C# call like Value(3, 0.5, 2) is sent with
        /// _case_cmpnt set to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IRobotDisplacementData Value(
            [System.Runtime.InteropServices.In] int _bar_num,
            [System.Runtime.InteropServices.In] double _pos,
            [System.Runtime.InteropServices.In] int _case_num,
            [System.Runtime.InteropServices.In] int _case_cmpnt = 1);

        /// <summary>
        /// DynValue has no default for _mode, so it must always be given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IRobotDisplacementData DynValue(
            [System.Runtime.InteropServices.In] int _bar_num,
            [System.Runtime.InteropServices.In] double _pos,
            [System.Runtime.InteropServices.In] int _case_num,
            [System.Runtime.InteropServices.In] int _mode);

        /// <summary>
        /// The combination is passed as an IRobotModeCombinationType value rather than as a mode
        /// number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IRobotDisplacementData DynCombValue(
            [System.Runtime.InteropServices.In] int _bar_num,
            [System.Runtime.InteropServices.In] double _pos,
            [System.Runtime.InteropServices.In] int _case_num,
            [System.Runtime.InteropServices.In] IRobotModeCombinationType _mode_cmb);
    }
}
