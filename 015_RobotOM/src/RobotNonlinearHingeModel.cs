namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("03D77B95-D30B-478B-8534-2A60CF4D5292"), CoClass(typeof(RobotNonlinearHingeModelClass))]
    public interface RobotNonlinearHingeModel : IRobotNonlinearHingeModel
    {
    }
}
