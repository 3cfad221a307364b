namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarEndClass, whose default interface is IRobotBarEnd.
    /// </summary>
    [ComImport, Guid("EFAB2E4D-306C-5D37-9D58-A938D9F5E63D"), CoClass(typeof(RobotBarEndClass))]
    public interface RobotBarEnd : IRobotBarEnd
    {
    }
}
