namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStoreyClass, whose default interface is IRobotStorey.
    /// </summary>
    [ComImport, Guid("1CD135F9-4BF2-5EA9-81F7-0032F7B6AED8"), CoClass(typeof(RobotStoreyClass))]
    public interface RobotStorey : IRobotStorey
    {
    }
}
