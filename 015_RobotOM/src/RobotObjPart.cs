namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("6E904722-C6AB-11D4-B890-0050DA76755E"), CoClass(typeof(RobotObjPartClass))]
    public interface RobotObjPart : IRobotObjPart2
    {
    }
}
