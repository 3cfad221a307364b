namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFeExtremeValueClass, whose default interface is IRobotFeExtremeValue.
    /// </summary>
    [ComImport, Guid("6CF0C60E-7E47-4797-9AFF-F04E37DDECAA"), CoClass(typeof(RobotFeExtremeValueClass))]
    public interface RobotFeExtremeValue : IRobotFeExtremeValue
    {
    }
}
