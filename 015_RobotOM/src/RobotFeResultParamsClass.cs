/*
 * Wraps a creatable COM parameter object passed to the result server's Detailed, Principal and
 * Complex queries. Its calls set and read a local X direction as a definition type plus three
 * components, in the same shape as the extreme-params object.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("5477A033-191C-11D5-B8DE-0050DA76755E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotFeResultParamsClass : IRobotFeResultParams, RobotFeResultParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
        public virtual extern void SetDirX([In] IRobotObjLocalXDirDefinitionType _def_type, [In] double _x, [In] double _y, [In] double _z);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
}
