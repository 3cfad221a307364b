namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9FCB2A0F-0808-5EBE-8A63-B6FC00C3BCBB"), CoClass(typeof(RobotBarDeflectionServerClass))]
    public interface RobotBarDeflectionServer : IRobotBarDeflectionServer
    {
    }
}
