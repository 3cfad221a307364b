/*
 * Pairs IRobotDegreeOfFreedom directions with link model names in a COM object. Set sends a
 * direction with a model name, Get returns a name string for a direction, IsDefined returns a bool
 * and Delete takes only the direction.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("620A0CAC-ABBF-4257-A91F-FA8969F684EB")]
    public class RobotNonlinearLinkMngrClass : IRobotNonlinearLinkMngr, RobotNonlinearLinkMngr
    {
        /// <summary>
        /// _model_name crosses as a BSTR, as do the names that RobotNonlinearLinkServerClass.Create
        /// and Find take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        public virtual extern void Set([In] IRobotDegreeOfFreedom _direction, [In, MarshalAs(UnmanagedType.BStr)] string _model_name);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Get([In] IRobotDegreeOfFreedom _direction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern bool IsDefined([In] IRobotDegreeOfFreedom _direction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void Delete([In] IRobotDegreeOfFreedom _direction);
    }
}
