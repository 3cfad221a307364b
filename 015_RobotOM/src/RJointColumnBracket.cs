namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointColumnBracketClass, whose default interface is IRJointColumnBracket.
    /// </summary>
    [ComImport, Guid("64A3D932-144A-11D4-B7F8-0050DA76755E"), CoClass(typeof(RJointColumnBracketClass))]
    public interface RJointColumnBracket : IRJointColumnBracket
    {
    }
}
