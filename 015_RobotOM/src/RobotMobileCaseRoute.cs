namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("14267019-37AD-44ED-88B8-4BC236E47F9D"), CoClass(typeof(RobotMobileCaseRouteClass))]
    public interface RobotMobileCaseRoute : IRobotMobileCaseRoute
    {
    }
}
