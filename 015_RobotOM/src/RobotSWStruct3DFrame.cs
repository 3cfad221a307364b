namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("4196599B-6FB2-4728-BE6D-CA621DAE8757"), CoClass(typeof(RobotSWStruct3DFrameClass))]
    public interface RobotSWStruct3DFrame : IRobotSWStruct3DFrame
    {
    }
}
