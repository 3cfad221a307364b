namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotExtremeResultServerClass, whose default interface is IRobotExtremeResultServer.
    /// </summary>
    [ComImport, Guid("14218059-EB5E-4B84-8C32-7683B4AFB7F9"), CoClass(typeof(RobotExtremeResultServerClass))]
    public interface RobotExtremeResultServer : IRobotExtremeResultServer
    {
    }
}
