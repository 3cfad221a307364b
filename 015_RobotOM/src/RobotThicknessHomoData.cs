namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotThicknessHomoDataClass, whose default interface is IRobotThicknessHomoData.
    /// </summary>
    [ComImport, Guid("21C4B122-2B3C-11D4-B80B-0050DA76755E"), CoClass(typeof(RobotThicknessHomoDataClass))]
    public interface RobotThicknessHomoData : IRobotThicknessHomoData
    {
    }
}
