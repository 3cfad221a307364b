namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("8833B1AB-F377-5241-B02D-5570CDFCB979"), CoClass(typeof(RobotProjectComponentMngrClass))]
    public interface RobotProjectComponentMngr : IRobotProjectComponentMngr
    {
    }
}
