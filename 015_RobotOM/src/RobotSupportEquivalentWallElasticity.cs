namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("16CB9399-7312-4711-81EB-E02C8F4E3579"), CoClass(typeof(RobotSupportEquivalentWallElasticityClass))]
    public interface RobotSupportEquivalentWallElasticity : IRobotSupportEquivalentWallElasticity
    {
    }
}
