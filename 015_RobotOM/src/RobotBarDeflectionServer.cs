namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarDeflectionServerClass, whose default interface is IRobotBarDeflectionServer.
    /// </summary>
    [ComImport, Guid("9FCB2A0F-0808-5EBE-8A63-B6FC00C3BCBB"), CoClass(typeof(RobotBarDeflectionServerClass))]
    public interface RobotBarDeflectionServer : IRobotBarDeflectionServer
    {
    }
}
