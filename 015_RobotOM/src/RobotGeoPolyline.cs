namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoPolylineClass, whose default interface is IRobotGeoPolyline.
    /// </summary>
    [ComImport, Guid("3E306735-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoPolylineClass))]
    public interface RobotGeoPolyline : IRobotGeoPolyline
    {
    }
}
