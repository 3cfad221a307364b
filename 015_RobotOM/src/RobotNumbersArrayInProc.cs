namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNumbersArrayInProcClass, whose default interface is IRobotNumbersArray.
    /// </summary>
    [ComImport, Guid("419B03C4-B850-11D3-B7AB-0050DA76755E"), CoClass(typeof(RobotNumbersArrayInProcClass))]
    public interface RobotNumbersArrayInProc : IRobotNumbersArray
    {
    }
}
