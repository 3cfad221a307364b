namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D516BAD3-C3FF-4695-83CB-68D8FBDB497E"), CoClass(typeof(RobotStoreySelectionClass))]
    public interface RobotStoreySelection : IRobotStoreySelection
    {
    }
}
