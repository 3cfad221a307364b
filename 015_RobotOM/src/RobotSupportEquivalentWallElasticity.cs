namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSupportEquivalentWallElasticityClass, whose default interface is IRobotSupportEquivalentWallElasticity.
    /// </summary>
    [ComImport, Guid("16CB9399-7312-4711-81EB-E02C8F4E3579"), CoClass(typeof(RobotSupportEquivalentWallElasticityClass))]
    public interface RobotSupportEquivalentWallElasticity : IRobotSupportEquivalentWallElasticity
    {
    }
}
