namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNodeClass, whose default interface is IRobotNode.
    /// </summary>
    [ComImport, Guid("BC4268D0-B46D-11D2-984A-0080C86BE4DF"), CoClass(typeof(RobotNodeClass))]
    public interface RobotNode : IRobotNode
    {
    }
}
