namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCombinationClass, whose default interface is IRobotCodeCombination.
    /// </summary>
    [ComImport, Guid("0F7217B4-2743-11D4-B808-0050DA76755E"), CoClass(typeof(RobotCodeCombinationClass))]
    public interface RobotCodeCombination : IRobotCodeCombination
    {
    }
}
