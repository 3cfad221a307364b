namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCombinationEngineClass, whose default interface is IRobotCodeCombinationEngine.
    /// </summary>
    [ComImport, Guid("63DEEDA2-4113-11D4-B822-0050DA76755E"), CoClass(typeof(RobotCodeCombinationEngineClass))]
    public interface RobotCodeCombinationEngine : IRobotCodeCombinationEngine
    {
    }
}
