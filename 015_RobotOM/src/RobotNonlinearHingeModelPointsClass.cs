/*
 * Gives int-indexed access to RobotGeoPoint2D values held in a COM object, one point per index
 * through Get and Set; RobotNonlinearHingeModelClass.GetPoints returns this type.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3FA2E870-E5A3-48C4-B7D2-6BB5D180F9CA")]
    public class RobotNonlinearHingeModelPointsClass : IRobotNonlinearHingeModelPoints, RobotNonlinearHingeModelPoints
    {
        /// <summary>
        /// No index check happens on the managed side: _idx goes straight to the COM server, and a
        /// failing HRESULT becomes an exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern RobotGeoPoint2D Get([In] int _idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern void Set([In] int _idx, [In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint2D _point);
    }
}
