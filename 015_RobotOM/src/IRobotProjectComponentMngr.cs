namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The project's components grouped by level; only the members the parts call.
    /// </summary>
    [ComImport, Guid("8833B1AB-F377-5241-B02D-5570CDFCB979"), TypeLibType((short)4160)]
    public interface IRobotProjectComponentMngr
    {
        int LevelCount { get; }

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLevelName([In] int level_idx);

        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection Get([In] IRobotProjectComponentType cmpnt_type, [In, MarshalAs(UnmanagedType.BStr)] string level_name);
    }
}
