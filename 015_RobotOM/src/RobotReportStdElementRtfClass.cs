/*
 * Forwards load, reset and save calls for an RTF report element to a COM object, passing file
 * paths as BSTRs. LoadFromFile and SaveToFile each return the COM side's bool, along with a format
 * value on save.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("41C82C13-ED1B-11D4-B8AF-0050DA76755E"), ComImport]
    public class RobotReportStdElementRtfClass : IRobotReportStdElementRtf, RobotReportStdElementRtf
    {
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string _file_path);
        /// <summary>
        /// RestoreDefaults returns nothing, so its outcome can only be seen through an exception
        /// raised for a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void RestoreDefaults();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        public virtual extern bool SaveToFile([MarshalAs(UnmanagedType.BStr), In] string _fpath, [In] IRobotOutputFileFormat _format);
    }
}
