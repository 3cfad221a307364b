namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("59AE9E62-C5F0-4A4A-9781-F3448C954451"), CoClass(typeof(RobotNonlinearHingeModelPointsClass))]
    public interface RobotNonlinearHingeModelPoints : IRobotNonlinearHingeModelPoints
    {
    }
}
