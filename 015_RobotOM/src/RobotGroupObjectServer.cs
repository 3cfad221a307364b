namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("2574657F-483A-4513-B4D8-79DAC2CCBB56"), CoClass(typeof(RobotGroupObjectServerClass))]
    public interface RobotGroupObjectServer : IRobotGroupObjectServer
    {
    }
}
