/*
 * Forwards indexed lookups to a COM report item list. Get marshals its result as an interface
 * pointer typed RobotReportItem, so unlike an IDispatch return it needs no cast.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E0FD4B3F-7C17-4F12-ABBF-19E4B44842E3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RobotReportItemListClass : IRobotReportItemList, RobotReportItemList
    {
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotReportItem Get([In] int _idx);
    }
}
