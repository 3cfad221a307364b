namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSupportEquivalentColumnElasticityClass, whose default interface is IRobotSupportEquivalentColumnElasticity.
    /// </summary>
    [ComImport, Guid("9C307EE1-CE7A-4E2D-BACF-AA4722339BFB"), CoClass(typeof(RobotSupportEquivalentColumnElasticityClass))]
    public interface RobotSupportEquivalentColumnElasticity : IRobotSupportEquivalentColumnElasticity
    {
    }
}
