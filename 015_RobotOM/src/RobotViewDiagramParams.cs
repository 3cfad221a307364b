namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotViewDiagramParamsClass, whose default interface is IRobotViewDiagramParams.
    /// </summary>
    [ComImport, Guid("72DDE972-7A62-11D4-B851-0050DA76755E"), CoClass(typeof(RobotViewDiagramParamsClass))]
    public interface RobotViewDiagramParams : IRobotViewDiagramParams
    {
    }
}
