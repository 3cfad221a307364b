namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("44DE080B-B5EF-5AF2-A237-C0398B6E165D"), CoClass(typeof(RobotSelectionClass))]
    public interface RobotSelection : IRobotSelection
    {
    }
}
