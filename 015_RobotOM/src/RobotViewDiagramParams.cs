namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("72DDE972-7A62-11D4-B851-0050DA76755E"), CoClass(typeof(RobotViewDiagramParamsClass))]
    public interface RobotViewDiagramParams : IRobotViewDiagramParams
    {
    }
}
