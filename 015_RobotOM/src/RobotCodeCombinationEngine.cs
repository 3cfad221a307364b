namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("63DEEDA2-4113-11D4-B822-0050DA76755E"), CoClass(typeof(RobotCodeCombinationEngineClass))]
    public interface RobotCodeCombinationEngine : IRobotCodeCombinationEngine
    {
    }
}
