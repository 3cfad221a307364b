namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjModifLatheClass, whose default interface is IRobotObjModifLathe.
    /// </summary>
    [ComImport, Guid("3E30674A-C804-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjModifLatheClass))]
    public interface RobotObjModifLathe : IRobotObjModifLathe
    {
    }
}
