namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSimpleCaseClass, whose default interface is IRobotSimpleCase.
    /// </summary>
    [ComImport, Guid("BB821B77-A90A-5752-BBC8-6F631EAB3791"), CoClass(typeof(RobotSimpleCaseClass))]
    public interface RobotSimpleCase : IRobotSimpleCase
    {
    }
}
