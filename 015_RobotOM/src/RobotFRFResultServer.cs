namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("457A6489-D1EC-44EA-8C11-29A81108BA5E"), CoClass(typeof(RobotFRFResultServerClass))]
    public interface RobotFRFResultServer : IRobotFRFResultServer
    {
    }
}
