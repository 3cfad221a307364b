namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotThicknessMatrixClass, whose default interface is IRobotThicknessMatrix.
    /// </summary>
    [ComImport, Guid("AD8D51E2-2CA8-11D4-B80E-0050DA76755E"), CoClass(typeof(RobotThicknessMatrixClass))]
    public interface RobotThicknessMatrix : IRobotThicknessMatrix
    {
    }
}
