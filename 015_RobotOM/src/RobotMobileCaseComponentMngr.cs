namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("61642594-E89C-11D4-B8AB-0050DA76755E"), CoClass(typeof(RobotMobileCaseComponentMngrClass))]
    public interface RobotMobileCaseComponentMngr : IRobotMobileCaseComponentMngr
    {
    }
}
