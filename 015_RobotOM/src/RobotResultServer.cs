namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("DDF180C1-D17B-11D2-986F-0080C86BE4DF"), CoClass(typeof(RobotResultServerClass))]
    public interface RobotResultServer : IRobotResultServer
    {
    }
}
