namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5477A032-191C-11D5-B8DE-0050DA76755E"), CoClass(typeof(RobotFeResultParamsClass))]
    public interface RobotFeResultParams : IRobotFeResultParams
    {
    }
}
