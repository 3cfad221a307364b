/*
 * Wraps a COM extreme-value result obtained from the result server's MinValue or MaxValue or from
 * a multi-value entry, carrying no creatable flag; its one call reads back a local X direction.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E09A9010-BB29-4604-A6BC-119FC1F60C56")]
    public class RobotFeExtremeValueClass : IRobotFeExtremeValue, RobotFeExtremeValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
}
