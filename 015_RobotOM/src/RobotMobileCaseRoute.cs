namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMobileCaseRouteClass, whose default interface is IRobotMobileCaseRoute.
    /// </summary>
    [ComImport, Guid("14267019-37AD-44ED-88B8-4BC236E47F9D"), CoClass(typeof(RobotMobileCaseRouteClass))]
    public interface RobotMobileCaseRoute : IRobotMobileCaseRoute
    {
    }
}
