namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("4CF01CFB-532C-4CB4-A9EF-9E6BB86A4D21"), CoClass(typeof(RobotFeExtremeParamsClass))]
    public interface RobotFeExtremeParams : IRobotFeExtremeParams
    {
    }
}
