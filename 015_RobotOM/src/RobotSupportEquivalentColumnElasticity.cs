namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9C307EE1-CE7A-4E2D-BACF-AA4722339BFB"), CoClass(typeof(RobotSupportEquivalentColumnElasticityClass))]
    public interface RobotSupportEquivalentColumnElasticity : IRobotSupportEquivalentColumnElasticity
    {
    }
}
