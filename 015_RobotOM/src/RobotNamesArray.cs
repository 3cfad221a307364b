namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNamesArrayClass, whose default interface is IRobotNamesArray.
    /// </summary>
    [ComImport, Guid("419B03C1-B850-11D3-B7AB-0050DA76755E"), CoClass(typeof(RobotNamesArrayClass))]
    public interface RobotNamesArray : IRobotNamesArray
    {
    }
}
