namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("FF11392C-D171-49F6-9AFE-2900F5869BA2"), CoClass(typeof(RobotSWStruct3DClass))]
    public interface RobotSWStruct3D : IRobotSWStruct3D
    {
    }
}
