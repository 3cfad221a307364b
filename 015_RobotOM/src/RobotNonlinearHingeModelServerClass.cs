/*
 * Manages hinge models in a COM server by name and by int index. Create takes a name and returns a
 * RobotNonlinearHingeModel, Find maps a name to an int, and Get and Delete take an int.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C17BE6A1-ADD3-4029-B272-9CFB5128FDA1"), ClassInterface(ClassInterfaceType.None)]
    public class RobotNonlinearHingeModelServerClass : IRobotNonlinearHingeModelServer, RobotNonlinearHingeModelServer
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern RobotNonlinearHingeModel Get([In] int _idx);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern RobotNonlinearHingeModel Create([In, MarshalAs(UnmanagedType.BStr)] string _name);
        /// <summary>
        /// Find returns an int of the same type that Get and Delete take as _idx; names go across
        /// as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string _name);
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In] int _idx);
    }
}
