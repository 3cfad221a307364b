namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E172DD44-42C7-11D4-B827-0050DA76755E"), CoClass(typeof(RobotPseudostaticForceServerClass))]
    public interface RobotPseudostaticForceServer : IRobotPseudostaticForceServer
    {
    }
}
