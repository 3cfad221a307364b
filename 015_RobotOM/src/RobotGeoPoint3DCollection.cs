namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGeoPoint3DCollectionClass, whose default interface is IRobotCollection.
    /// </summary>
    [ComImport, Guid("93ED3020-A634-11D2-9840-0080C86BE4DF"), CoClass(typeof(RobotGeoPoint3DCollectionClass))]
    public interface RobotGeoPoint3DCollection : IRobotCollection
    {
    }
}
