namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("24A518D7-EEE2-442E-BB52-826434CA8C05"), CoClass(typeof(RobotGroupClass))]
    public interface RobotGroup : IRobotGroup
    {
    }
}
