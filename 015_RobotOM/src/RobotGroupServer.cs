namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("82448565-0567-4D66-88EE-AE70FAD07F51"), CoClass(typeof(RobotGroupServerClass))]
    public interface RobotGroupServer : IRobotGroupServer
    {
    }
}
