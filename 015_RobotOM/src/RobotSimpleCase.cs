namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("BB821B77-A90A-5752-BBC8-6F631EAB3791"), CoClass(typeof(RobotSimpleCaseClass))]
    public interface RobotSimpleCase : IRobotSimpleCase
    {
    }
}
