/*
 * Imports a COM manager for panel cuts. A cut object obtained from Create is passed back to Store
 * together with a name, Find maps a name to an integer index, and Get, GetName and Remove take
 * that index. All work runs in the COM server.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("6A875A73-FBFC-4F40-93ED-F88098884B9F"), ClassInterface(ClassInterfaceType.None)]
    public class RobotPanelCutMngrClass : IRobotPanelCutMngr, RobotPanelCutMngr
    {
        [DispId(0x60020006)]
        public virtual extern void Remove([In] int _idx);
        /// <summary>
        /// The cut is passed as an interface pointer and the name as a BSTR.
        /// </summary>
        [DispId(0x60020004)]
        public virtual extern void Store([In, MarshalAs(UnmanagedType.Interface)] RobotPanelCut _cut, [In, MarshalAs(UnmanagedType.BStr)] string _name);
        /// <summary>
        /// The returned int is the index that Get, GetName and Remove accept.
        /// </summary>
        [DispId(0x60020003)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string _cut_name);
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotPanelCut Create();
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotPanelCut Get([In] int _idx);
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _idx);
    }
}
