namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGroupClass, whose default interface is IRobotGroup.
    /// </summary>
    [ComImport, Guid("24A518D7-EEE2-442E-BB52-826434CA8C05"), CoClass(typeof(RobotGroupClass))]
    public interface RobotGroup : IRobotGroup
    {
    }
}
