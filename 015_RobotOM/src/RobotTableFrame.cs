namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("296B11E0-7366-4DC2-98A7-30222F789A1F"), CoClass(typeof(RobotTableFrameClass))]
    public interface RobotTableFrame : IRobotTableFrame
    {
    }
}
