namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("AD8D51E4-2CA8-11D4-B80E-0050DA76755E"), CoClass(typeof(RobotThicknessOrthoDataClass))]
    public interface RobotThicknessOrthoData : IRobotThicknessOrthoData
    {
    }
}
