/*
 * Exposes a COM preferences object. Active codes are read and set per code type, either by name or
 * by number, and the object also gives a unit manager and a Save call. The class also raises its
 * COM source interface's events to .NET subscribers through the
 * _IRobotProjectPreferencesEvents_Event interface.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names the event source interface in a double-null-terminated string. The
    /// runtime uses it to hook the COM connection point to the .NET events of the _Event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("56AFE689-C294-11D3-B7B3-0050DA76755E"), ComSourceInterfaces("RobotOM._IRobotProjectPreferencesEvents\0\0"), ComImport]
    public class RobotProjectPreferencesClass : IRobotProjectPreferences, RobotProjectPreferences, _IRobotProjectPreferencesEvents_Event
    {
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetActiveCode([In] IRobotCodeType code_type);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        public virtual extern int GetActiveCodeNumber([In] IRobotCodeType _code_type);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetActiveCodeNumber([In] IRobotCodeType _code_type, [In] int _code_number);
        public virtual extern IRobotUnitMngr Units { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetActiveCode([In] IRobotCodeType code_type, [MarshalAs(UnmanagedType.BStr), In] string code_name);
        /// <summary>
        /// Save returns nothing, so a failing HRESULT from the COM object shows up only as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)]
        public virtual extern void Save();
    }
}
