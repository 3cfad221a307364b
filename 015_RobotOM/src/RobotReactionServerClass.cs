/*
 * Forwards reaction queries to a COM server, and every method returns a RobotReactionData
 * interface for a case. Value, Local, DDC and DDCLocal add a node number, and Sum, DDCSum and
 * SumForce take the case alone. The Ex forms add an optional case component. The Dyn forms add an
 * int mode number, and the DynComb forms add a mode-combination type instead. The 28 DispIds run
 * without gaps from 0x60020000 to 0x6002001B, one per method, but they are written partly in
 * decimal and partly in hex.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("DDF180C6-D17B-11D2-986F-0080C86BE4DF"), ComImport]
    public class RobotReactionServerClass : IRobotReactionServer, RobotReactionServer
    {
        /// <summary>
        /// 1610743810 equals 0x60020002. Because it is written in decimal, it is easy to miss that
        /// DDC sits between Local (0x60020001) and DDCLocal (0x60020003). No member here sets
        /// PreserveSig, so the runtime turns any failure HRESULT into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DDC([In] int node_num, [In] int case_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DDCLocal([In] int node_num, [In] int case_num);
        /// <summary>
        /// case_cmpnt is a C# optional parameter, so a call DDCLocalEx(3, 2) compiles as
        /// DDCLocalEx(3, 2, 1). The default is written into each caller, so changing it here
        /// reaches callers only after they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DDCLocalEx([In] int node_num, [In] int _case, [In] int case_cmpnt = 1);
        /// <summary>
        /// The Ex forms name the case _case where the older forms use case_num. Position decides
        /// what reaches COM, but a caller using named arguments must write _case here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DDCEx([In] int node_num, [In] int _case, [In] int case_cmpnt = 1);
        /// <summary>
        /// DDCSum takes only a case number and no node, like Sum, SumForce and their Ex forms.
        /// </summary>
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DDCSum([In] int case_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DDCSumEx([In] int _case, [In] int case_cmpnt = 1);
        /// <summary>
        /// The DynComb methods put an IRobotModeCombinationType in the third position, where the
        /// matching Dyn methods put an int mode_num.
        /// </summary>
        [DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombDDC([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombDDCLocal([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombDDCSum([In] int _case, [In] IRobotModeCombinationType mode_cmb);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombLocal([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);
        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombSum([In] int _case, [In] IRobotModeCombinationType mode_cmb);
        /// <summary>
        /// 0x6002001B is the highest id in the block. Any added member needs an id that none of the
        /// 28 listed here already uses.
        /// </summary>
        [DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombSumForce([In] int _case, [In] IRobotModeCombinationType mode_cmb);
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynCombValue([In] int node_num, [In] int _case, [In] IRobotModeCombinationType mode_cmb);
        /// <summary>
        /// Dyn methods take the mode number last. For example, DynDDC(10, 2, 3) passes node 10,
        /// case 2 and mode 3.
        /// </summary>
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynDDC([In] int node_num, [In] int _case, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynDDCLocal([In] int node_num, [In] int _case, [In] int mode_num);
        [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynDDCSum([In] int _case, [In] int mode_num);
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynLocal([In] int node_num, [In] int _case, [In] int mode_num);
        [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynSum([In] int _case, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020014)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynSumForce([In] int _case, [In] int mode_num);
        /// <summary>
        /// DynValue opens the Dyn group at 0x6002000E, directly after SumForceEx at 1610743821,
        /// which is 0x6002000D.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData DynValue([In] int node_num, [In] int _case, [In] int mode_num);
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData Local([In] int node_num, [In] int case_num);
        /// <summary>
        /// LocalEx sits at 1610743816, which is 0x60020008, between ValueEx and DDCEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData LocalEx([In] int node_num, [In] int _case, [In] int case_cmpnt = 1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData Sum([In] int case_num);
        /// <summary>
        /// SumEx(4) and SumEx(4, 1) send the same call, because case_cmpnt defaults to 1.
        /// </summary>
        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData SumEx([In] int _case, [In] int case_cmpnt = 1);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData SumForce([In] int case_num);
        [DispId(1610743821), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData SumForceEx([In] int _case, [In] int case_cmpnt = 1);
        /// <summary>
        /// Value holds 0x60020000, the first id of the block. The later forms extend its
        /// node-then-case pattern with a component, a mode or a mode combination.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData Value([In] int node_num, [In] int case_num);
        /// <summary>
        /// ValueEx keeps the name case_num, whereas the other Ex forms call it _case.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReactionData ValueEx([In] int node_num, [In] int case_num, [In] int case_cmpnt = 1);
    }
}
