namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The open project of the application; only the members the parts call.
    /// </summary>
    [ComImport, Guid("E02F62F6-A6C5-52C6-AB35-A85C3A2BA5BB"), TypeLibType((short)4160)]
    public interface IRobotProject
    {
        IRobotProjectType Type { get; }

        void New([In] IRobotProjectType type);

        void Close();

        RobotProjectPreferences Preferences { [return: MarshalAs(UnmanagedType.Interface)] get; }

        RobotProjectComponentMngr ComponentMngr { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRobotStructure Structure { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRobotPrintEngine PrintEngine { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
