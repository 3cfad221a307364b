namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("5BCE6340-F7F8-11D2-98AB-0080C86BE4DF"), CoClass(typeof(RobotMaterialDataClass))]
    public interface RobotMaterialData : IRobotMaterialData
    {
    }
}
