/*
 * Declares a COM interface for indexed access to two-dimensional points: Get returns the
 * RobotGeoPoint2D at an Int32 index, and Set stores one there.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("59AE9E62-C5F0-4A4A-9781-F3448C954451")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearHingeModelPoints
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotGeoPoint2D Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx);

        /// <summary>
        /// Set takes the index and the point together. The interface has no count or resize member,
        /// so callers must know the valid index range from elsewhere before reading or writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        void Set([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
        RobotOM.RobotGeoPoint2D _point);
    }
}
