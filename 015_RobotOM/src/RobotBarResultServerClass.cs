/*
 * Exposes a COM bar result server. GeoImperfections takes a bar number and returns results for
 * that bar's geometric imperfections as a RobotBarDeflectionData interface.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1B0E6EE3-D30F-11D2-9871-0080C86BE4DF")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarResultServerClass : IRobotBarResultServer, RobotBarResultServer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarDeflectionData GeoImperfections([System.Runtime.InteropServices.In] int _bar);
    }
}
