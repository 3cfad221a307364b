/*
 * Wraps a creatable COM circle geometry object; its one exposed call, Initialize, is forwarded to
 * the native object with no arguments.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3E306741-C804-11D3-B7B9-0050DA76755E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotGeoCircleClass : IRobotGeoCircle, RobotGeoCircle
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void Initialize();
    }
}
