namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearHingeModelPointsClass, whose default interface is IRobotNonlinearHingeModelPoints.
    /// </summary>
    [ComImport, Guid("59AE9E62-C5F0-4A4A-9781-F3448C954451"), CoClass(typeof(RobotNonlinearHingeModelPointsClass))]
    public interface RobotNonlinearHingeModelPoints : IRobotNonlinearHingeModelPoints
    {
    }
}
