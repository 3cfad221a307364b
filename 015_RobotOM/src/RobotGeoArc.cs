namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoArcClass, whose default interface is IRobotGeoArc.
    /// </summary>
    [ComImport, Guid("3E306737-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoArcClass))]
    public interface RobotGeoArc : IRobotGeoArc
    {
    }
}
