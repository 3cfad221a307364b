/*
 * Declares the COM interface of a hinge model whose data is kept per semi-axis, chosen by an
 * IRobotNonlinearLinkSemiAxisType sent as a 32-bit integer. Points and axis parameters each have a
 * Get/Set pair keyed by that axis. Each getter returns an object of the same type its setter
 * takes, so a round trip is: GetPoints, edit the RobotNonlinearHingeModelPoints, then SetPoints
 * with the same axis value.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("03D77B95-D30B-478B-8534-2A60CF4D5292")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearHingeModel
    {
        /// <summary>
        /// Unlike IRobotNonlinearLink, whose methods default the axis to I_NLSAT_ANY, no parameter
        /// here has a default, so every call must name the axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743825)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearHingeModelPoints GetPoints([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743826)]
        void SetPoints([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotNonlinearHingeModelPoints _points);

        /// <summary>
        /// Like GetPoints, this returns an interface pointer wrapped by the runtime. SetAxisParams
        /// takes back the same RobotNonlinearHingeModelAxisParams type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743827)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearHingeModelAxisParams GetAxisParams([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743828)]
        void SetAxisParams([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearLinkSemiAxisType _axis, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotNonlinearHingeModelAxisParams _params);
    }
}
