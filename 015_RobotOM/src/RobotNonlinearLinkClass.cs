/*
 * Keeps a nonlinear link's per-semi-axis settings in a COM object. Parameters and a curve type are
 * read and written for an IRobotNonlinearLinkSemiAxisType, and all four methods default that axis
 * to I_NLSAT_ANY.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4246A055-A702-4389-A1A7-85FB713FF94C")]
    public class RobotNonlinearLinkClass : IRobotNonlinearLink, RobotNonlinearLink
    {
        /// <summary>
        /// The default is a C# optional parameter, so the compiler writes I_NLSAT_ANY into each
        /// call that omits it; GetParams() and
        /// GetParams(IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY) send the same value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern IRobotNonlinearLinkParams GetParams([In] IRobotNonlinearLinkSemiAxisType _axis_type = IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);
        /// <summary>
        /// In the setters the axis comes after the value being set, because C# optional parameters
        /// must come last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern void SetParams([In, MarshalAs(UnmanagedType.Interface)] IRobotNonlinearLinkParams _params, [In] IRobotNonlinearLinkSemiAxisType _axis_type = IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurveType([In] IRobotNonlinearLinkCurveType _curve_type, [In] IRobotNonlinearLinkSemiAxisType _axis_type = IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        public virtual extern IRobotNonlinearLinkCurveType GetCurveType([In] IRobotNonlinearLinkSemiAxisType _axis_type = IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);
    }
}
