namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjPartClass, whose default interface is IRobotObjPart2.
    /// </summary>
    [ComImport, Guid("6E904722-C6AB-11D4-B890-0050DA76755E"), CoClass(typeof(RobotObjPartClass))]
    public interface RobotObjPart : IRobotObjPart2
    {
    }
}
