namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("DDA889F0-FF33-11D3-B7E6-0050DA76755E"), CoClass(typeof(RobotLoadRecordClass))]
    public interface RobotLoadRecord : IRobotLoadRecord2
    {
    }
}
