/*
 * Splits hinge model data by IRobotNonlinearLinkSemiAxisType. For each semi-axis it hands out a
 * points object and an axis-parameters object, and the matching setters take objects of the same
 * types back. The points object is RobotNonlinearHingeModelPointsClass, which is indexed by int.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E335C180-E48F-4B25-8E62-1DA1AF1C85AB"), ClassInterface(ClassInterfaceType.None)]
    public class RobotNonlinearHingeModelClass : IRobotNonlinearHingeModel, RobotNonlinearHingeModel
    {
        /// <summary>
        /// GetPoints and SetPoints take the same semi-axis key, so a round trip uses one _axis
        /// value for both calls.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        public virtual extern RobotNonlinearHingeModelPoints GetPoints([In] IRobotNonlinearLinkSemiAxisType _axis);
        [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPoints([In] IRobotNonlinearLinkSemiAxisType _axis, [In, MarshalAs(UnmanagedType.Interface)] RobotNonlinearHingeModelPoints _points);
        /// <summary>
        /// GetAxisParams and SetAxisParams pair up the same way, with the
        /// RobotNonlinearHingeModelAxisParams interface crossing in both directions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)]
        public virtual extern RobotNonlinearHingeModelAxisParams GetAxisParams([In] IRobotNonlinearLinkSemiAxisType _axis);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020014)]
        public virtual extern void SetAxisParams([In] IRobotNonlinearLinkSemiAxisType _axis, [In, MarshalAs(UnmanagedType.Interface)] RobotNonlinearHingeModelAxisParams _params);
    }
}
