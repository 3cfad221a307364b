/*
 * Declares a COM class that is hidden from type browsers but creatable (FHidden, FCanCreate). Its
 * single method forwards an int extension number to the COM object and returns the object's bool
 * answer.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FCanCreate), Guid("D2CE81B3-944E-11D4-B866-0050DA76755E")]
    public class RobotProtectionInfoClass : IRobotProtectionInfo, RobotProtectionInfo
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsExtensionEnabled([In] int _ext_num);
    }
}
