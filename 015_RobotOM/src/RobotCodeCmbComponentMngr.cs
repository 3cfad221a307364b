namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0F7217B2-2743-11D4-B808-0050DA76755E"), CoClass(typeof(RobotCodeCmbComponentMngrClass))]
    public interface RobotCodeCmbComponentMngr : IRobotCodeCmbComponentMngr
    {
    }
}
