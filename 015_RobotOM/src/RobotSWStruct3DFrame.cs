namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSWStruct3DFrameClass, whose default interface is IRobotSWStruct3DFrame.
    /// </summary>
    [ComImport, Guid("4196599B-6FB2-4728-BE6D-CA621DAE8757"), CoClass(typeof(RobotSWStruct3DFrameClass))]
    public interface RobotSWStruct3DFrame : IRobotSWStruct3DFrame
    {
    }
}
