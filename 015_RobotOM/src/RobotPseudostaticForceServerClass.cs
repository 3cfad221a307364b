/*
 * Forwards queries for RobotForcesData, per node and case, to a COM server. Value picks one mode
 * by int number, while CombValue takes a mode-combination type in that third position.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E172DD45-42C7-11D4-B827-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotPseudostaticForceServerClass : IRobotPseudostaticForceServer, RobotPseudostaticForceServer
    {
        /// <summary>
        /// DispId 1610743809 is 0x60020001, one after Value's 0x60020000.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotForcesData CombValue([In] int node_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotForcesData Value([In] int node_num, [In] int case_num, [In] int mode_num);
    }
}
