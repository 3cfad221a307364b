namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotApplicationClass, whose default interface is IRobotApplication.
    /// </summary>
    [ComImport, Guid("F787078F-CDE5-11D1-8FF1-00A02447BAAE"), CoClass(typeof(RobotApplicationClass))]
    public interface RobotApplication : IRobotApplication
    {
    }
}
