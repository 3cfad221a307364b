/*
 * Declares a COM interface that keeps one model name per degree of freedom. The direction is sent
 * as a 32-bit IRobotDegreeOfFreedom value and the name as a BSTR. Set assigns a name, Get reads
 * it, IsDefined tests whether a direction has one, and Delete clears it. IsDefined can be called
 * before Get to test a direction.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("29C5F20E-0828-44BB-B457-67F395CC152E")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearLinkMngr
    {
        /// <summary>
        /// Set takes the direction first and the name second. The name has the same BSTR form that
        /// IRobotNonlinearLinkServer.Create and Find take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        void Set([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotDegreeOfFreedom _direction, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String _model_name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        System.String Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotDegreeOfFreedom _direction);

        /// <summary>
        /// IsDefined returns a plain Boolean with no MarshalAs, so it uses the runtime's default
        /// Boolean marshalling for COM interface methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        System.Boolean IsDefined([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotDegreeOfFreedom _direction);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void Delete([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        RobotOM.IRobotDegreeOfFreedom _direction);
    }
}
