namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3E306735-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoPolylineClass))]
    public interface RobotGeoPolyline : IRobotGeoPolyline
    {
    }
}
