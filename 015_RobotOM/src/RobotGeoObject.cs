namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoObjectClass, whose default interface is IRobotGeoObject.
    /// </summary>
    [ComImport, Guid("3E306734-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotGeoObjectClass))]
    public interface RobotGeoObject : IRobotGeoObject
    {
    }
}
