namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSWStruct3DClass, whose default interface is IRobotSWStruct3D.
    /// </summary>
    [ComImport, Guid("FF11392C-D171-49F6-9AFE-2900F5869BA2"), CoClass(typeof(RobotSWStruct3DClass))]
    public interface RobotSWStruct3D : IRobotSWStruct3D
    {
    }
}
