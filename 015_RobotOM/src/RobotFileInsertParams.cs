namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFileInsertParamsClass, whose default interface is IRobotFileInsertParams.
    /// </summary>
    [ComImport, Guid("C53C96F0-ECE2-11D2-989F-0080C86BE4DF"), CoClass(typeof(RobotFileInsertParamsClass))]
    public interface RobotFileInsertParams : IRobotFileInsertParams
    {
    }
}
