namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5B6731F0-F344-11D2-98A6-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordLinearClass))]
    public interface RobotLoadRecordLinear : IRobotLoadRecordLinear
    {
    }
}
