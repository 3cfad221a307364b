namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("64A3D932-144A-11D4-B7F8-0050DA76755E"), CoClass(typeof(RJointColumnBracketClass))]
    public interface RJointColumnBracket : IRJointColumnBracket
    {
    }
}
