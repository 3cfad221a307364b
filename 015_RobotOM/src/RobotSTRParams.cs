namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSTRParamsClass, whose default interface is IRobotSTRParams.
    /// </summary>
    [ComImport, Guid("C53C96F2-ECE2-11D2-989F-0080C86BE4DF"), CoClass(typeof(RobotSTRParamsClass))]
    public interface RobotSTRParams : IRobotSTRParams
    {
    }
}
