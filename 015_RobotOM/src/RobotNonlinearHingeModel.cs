namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearHingeModelClass, whose default interface is IRobotNonlinearHingeModel.
    /// </summary>
    [ComImport, Guid("03D77B95-D30B-478B-8534-2A60CF4D5292"), CoClass(typeof(RobotNonlinearHingeModelClass))]
    public interface RobotNonlinearHingeModel : IRobotNonlinearHingeModel
    {
    }
}
