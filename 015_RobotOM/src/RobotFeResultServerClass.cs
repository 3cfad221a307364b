/*
 * Wraps the COM result server, the entry point that turns parameter objects into result objects.
 * Detailed, Principal and Complex take a result-params object; MinValue and MaxValue take extreme
 * params and give one extreme value, while the Multi variants also take a list of result types and
 * give one value per type. Reinforcement and the Reduced calls take plain element, panel and case
 * numbers instead. Every call is forwarded to the native object.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B65378E3-192C-11D5-B8DE-0050DA76755E")]
    public class RobotFeResultServerClass : IRobotFeResultServer, RobotFeResultServer
    {
        /// <summary>
        /// The params object crosses as a COM interface pointer and the result comes back wrapped
        /// by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultDetailed Detailed([In, MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultPrincipal Principal([In, MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultComplex Complex([In, MarshalAs(UnmanagedType.Interface)] RobotFeResultParams _param);

        /// <summary>
        /// _node defaults to 0 at the call site when omitted, so Reinforcement(5) sends 5 and 0 to
        /// the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultReinforcement Reinforcement([In] int _elem_or_panel, [In] int _node = 0);

        /// <summary>
        /// Reduced takes one panel number with a cut position and a case; ReducedEx also takes a
        /// part index and a case component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultReduced Reduced([In] int _panel, [In] IRobotFeResultReducedCutPosition _cut, [In] int _case);

        /// <summary>
        /// DispId values fix the member numbers used for late-bound IDispatch calls, so they have
        /// to match the native type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue MinValue([In, MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue MaxValue([In, MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params);

        /// <summary>
        /// _result_ids picks which result types are reported; the returned collection is then read
        /// with GetByResType or Get.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeMultiExtremeValue MultiMinValue([In, MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params, [In, MarshalAs(UnmanagedType.Interface)] RobotFeMultiResultType _result_ids);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeMultiExtremeValue MultiMaxValue([In, MarshalAs(UnmanagedType.Interface)] RobotFeExtremeParams _params, [In, MarshalAs(UnmanagedType.Interface)] RobotFeMultiResultType _result_ids);

        /// <summary>
        /// _case_cmpnt defaults to 1 when omitted, so ReducedEx(p, 0, cut, c) sends component 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeResultReduced ReducedEx([In] int _panel, [In] int _part_idx, [In] IRobotFeResultReducedCutPosition _cut_pos, [In] int _case, [In] int _case_cmpnt = 1);
    }
}
