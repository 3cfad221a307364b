namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("14218059-EB5E-4B84-8C32-7683B4AFB7F9"), CoClass(typeof(RobotExtremeResultServerClass))]
    public interface RobotExtremeResultServer : IRobotExtremeResultServer
    {
    }
}
