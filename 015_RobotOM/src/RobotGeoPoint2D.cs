namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoPoint2DClass, whose default interface is IRobotGeoPoint2D.
    /// </summary>
    [ComImport, Guid("5A3594B0-B23D-11D3-9975-0080C86BE4DF"), CoClass(typeof(RobotGeoPoint2DClass))]
    public interface RobotGeoPoint2D : IRobotGeoPoint2D
    {
    }
}
