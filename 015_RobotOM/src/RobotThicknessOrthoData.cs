namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotThicknessOrthoDataClass, whose default interface is IRobotThicknessOrthoData.
    /// </summary>
    [ComImport, Guid("AD8D51E4-2CA8-11D4-B80E-0050DA76755E"), CoClass(typeof(RobotThicknessOrthoDataClass))]
    public interface RobotThicknessOrthoData : IRobotThicknessOrthoData
    {
    }
}
