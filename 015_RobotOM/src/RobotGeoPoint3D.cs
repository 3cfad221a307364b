namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5A3594B2-B23D-11D3-9975-0080C86BE4DF"), CoClass(typeof(RobotGeoPoint3DClass))]
    public interface RobotGeoPoint3D : IRobotGeoPoint3D
    {
    }
}
