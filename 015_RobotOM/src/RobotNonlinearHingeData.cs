namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearHingeDataClass, whose default interface is IRobotNonlinearHingeData.
    /// </summary>
    [ComImport, Guid("11C10FCE-4D30-41A4-A0E5-D52E1EFC49AB"), CoClass(typeof(RobotNonlinearHingeDataClass))]
    public interface RobotNonlinearHingeData : IRobotNonlinearHingeData
    {
    }
}
