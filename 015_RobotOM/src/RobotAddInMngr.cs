namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D46F4972-E2C0-11D2-9892-0080C86BE4DF"), CoClass(typeof(RobotAddInMngrClass))]
    public interface RobotAddInMngr : IRobotAddInMngr
    {
    }
}
