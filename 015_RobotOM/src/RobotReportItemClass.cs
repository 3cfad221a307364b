/*
 * Forwards two calls to a COM report item. CreateView hands back an IDispatch pointer as a plain
 * object, which the caller must cast or use late-bound. GetPageTemplate returns a BSTR, marshaled
 * to a .NET string.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("C473CA5A-C9D2-4467-900D-088AA8B37176"), ComImport]
    public class RobotReportItemClass : IRobotReportItem, RobotReportItem
    {
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateView();
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPageTemplate();
    }
}
