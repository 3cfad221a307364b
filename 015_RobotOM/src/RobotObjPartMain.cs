namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjPartMainClass, whose default interface is IRobotObjPartMain.
    /// </summary>
    [ComImport, Guid("8BCE3161-C81D-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjPartMainClass))]
    public interface RobotObjPartMain : IRobotObjPartMain
    {
    }
}
