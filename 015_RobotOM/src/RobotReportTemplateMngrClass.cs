/*
 * Forwards template calls to a COM manager. Find maps a template name to an int, Get maps an int
 * to a name string, and Remove takes a name. A caller can therefore move between names and ints
 * through these calls.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("3BE0D393-1144-11D4-B7F6-0050DA76755E"), ComImport]
    public class RobotReportTemplateMngrClass : IRobotReportTemplateMngr, RobotReportTemplateMngr
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743811)]
        public virtual extern int Find([MarshalAs(UnmanagedType.BStr), In] string tmpl_name);
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Get([In] int idx);
        /// <summary>
        /// Remove returns nothing, so a failing HRESULT arrives as an exception.
        /// </summary>
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.BStr), In] string tmpl_name);
    }
}
