namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoSegmentArcClass, whose default interface is IRobotGeoSegmentArc.
    /// </summary>
    [ComImport, Guid("3E306733-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoSegmentArcClass))]
    public interface RobotGeoSegmentArc : IRobotGeoSegmentArc
    {
    }
}
