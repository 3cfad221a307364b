namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMaterialDataClass, whose default interface is IRobotMaterialData.
    /// </summary>
    [ComImport, Guid("5BCE6340-F7F8-11D2-98AB-0080C86BE4DF"), CoClass(typeof(RobotMaterialDataClass))]
    public interface RobotMaterialData : IRobotMaterialData
    {
    }
}
