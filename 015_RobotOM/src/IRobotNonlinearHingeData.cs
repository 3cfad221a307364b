/*
 * Declares the COM interface that links each hinge component to a model named by a BSTR string.
 * The component is an IRobotNonlinearHingeComponentType sent as a 32-bit integer. SetModel writes
 * the name and GetModel reads it back; IsActive tests a component and Remove clears it. All four
 * are keyed by the same component value.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("11C10FCE-4D30-41A4-A0E5-D52E1EFC49AB")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearHingeData
    {
        /// <summary>
        /// IsActive returns a Boolean, unlike IRobotNodeSupportData.IsFixed, which returns an
        /// Int32.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        System.Boolean IsActive([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearHingeComponentType _cmpnt);

        /// <summary>
        /// The model is passed as a BSTR name rather than as a RobotNonlinearHingeModel object.
        /// This is the same string form that IRobotNonlinearHingeModelServer.Create and Find take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void SetModel([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearHingeComponentType _cmpnt, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String _model);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        System.String GetModel([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearHingeComponentType _cmpnt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void Remove([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotNonlinearHingeComponentType _cmpnt);
    }
}
