namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("31E739D0-B475-11D3-9979-0080C86BE4DF"), CoClass(typeof(RJointConnectionServerClass))]
    public interface RJointConnectionServer : IRJointConnectionServer
    {
    }
}
