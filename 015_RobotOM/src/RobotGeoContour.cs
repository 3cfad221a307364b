namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoContourClass, whose default interface is IRobotGeoContour.
    /// </summary>
    [ComImport, Guid("3E306736-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoContourClass))]
    public interface RobotGeoContour : IRobotGeoContour
    {
    }
}
