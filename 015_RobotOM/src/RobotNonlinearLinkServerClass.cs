/*
 * Manages nonlinear links in a COM server by name and by int index. Create takes a name and
 * returns a RobotNonlinearLink, whose per-axis settings RobotNonlinearLinkClass exposes, Find
 * returns an int for a name, and Get and Remove take an int.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D17883CB-E989-4B35-A010-9AE255ACF003"), ClassInterface(ClassInterfaceType.None)]
    public class RobotNonlinearLinkServerClass : IRobotNonlinearLinkServer, RobotNonlinearLinkServer
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern RobotNonlinearLink Get([In] int _idx);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern RobotNonlinearLink Create([In, MarshalAs(UnmanagedType.BStr)] string _name);
        /// <summary>
        /// Names go across as BSTRs, and the int that Find returns is of the type Get and Remove
        /// take as _idx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string _name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern void Remove([In] int _idx);
    }
}
