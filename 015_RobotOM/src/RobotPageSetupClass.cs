/*
 * Imports a COM page-setup object that loads, saves and names templates by string or index and
 * exposes a variable manager, with every call handled by the COM server.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("0566D4A1-CCD5-11D3-B7BD-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotPageSetupClass : IRobotPageSetup, RobotPageSetup
    {
        [DispId(0x60020026)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTemplateName([In] int _idx);
        /// <summary>
        /// Load, LoadCurrent, Save and SaveAs report their outcome as a bool rather than throwing,
        /// so callers must check the returned value.
        /// </summary>
        [DispId(0x60020024)]
        public virtual extern bool Load([In, MarshalAs(UnmanagedType.BStr)] string _template_name);
        [DispId(0x60020027)]
        public virtual extern bool LoadCurrent();
        public virtual extern RobotVariableMngr Variables { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020025)]
        public virtual extern bool Save();
        [DispId(0x60020023)]
        public virtual extern bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string _template_name);
    }
}
