namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("21C4B122-2B3C-11D4-B80B-0050DA76755E"), CoClass(typeof(RobotThicknessHomoDataClass))]
    public interface RobotThicknessHomoData : IRobotThicknessHomoData
    {
    }
}
