/*
 * Declares the COM interface of a nonlinear link whose parameters and curve type are stored per
 * semi-axis. Each method's last argument is an IRobotNonlinearLinkSemiAxisType defaulting to
 * I_NLSAT_ANY (3). A caller who omits it therefore sends 3, not the positive (1) or negative (2)
 * value. Parameters travel as IRobotNonlinearLinkParams interface pointers, and the curve type as
 * an IRobotNonlinearLinkCurveType integer.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("42891CCF-96BB-45DA-869E-75D2DD427D28")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearLink
    {
        /// <summary>
        /// GetParams returns the base IRobotNonlinearLinkParams. To reach the segment members of
        /// IRobotNonlinearLinkParamsCustom, cast the result. The cast performs a QueryInterface and
        /// throws InvalidCastException when the native object does not support that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.IRobotNonlinearLinkParams GetParams([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis_type = RobotOM.IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void SetParams([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.IRobotNonlinearLinkParams _params, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis_type = RobotOM.IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);

        /// <summary>
        /// SetCurveType and GetCurveType sit at DispIds 1610743815 and 1610743816, not directly
        /// after SetParams at 1610743813. Late-bound callers must therefore use these exact numbers
        /// rather than counting members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        void SetCurveType([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkCurveType _curve_type, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis_type = RobotOM.IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        RobotOM.IRobotNonlinearLinkCurveType GetCurveType([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis_type = RobotOM.IRobotNonlinearLinkSemiAxisType.I_NLSAT_ANY);
    }
}
