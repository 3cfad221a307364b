namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoCircleClass, whose default interface is IRobotGeoCircle.
    /// </summary>
    [ComImport, Guid("3E306738-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoCircleClass))]
    public interface RobotGeoCircle : IRobotGeoCircle
    {
    }
}
